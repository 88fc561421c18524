/*
 * Runs one expense through its lifecycle as a sequential workflow. It first waits for the
 * ExpenseSubmitted event from IExpenseLocalService and then runs SubmitExpense. After that it
 * repeats a listen step for as long as the IsNotCompleted rule condition holds. Each pass handles
 * the first of these to occur: cancellation, review, approval, disbursement or a 45-second delay.
 * Event arguments are bound into ExpenseArgs or ReviewArgs, and the child activities read Expense
 * and Review from them.
 */
namespace ExpenseSample.Business.Workflows {
    #region Using directives

    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using ExpenseSample.Business.Workflows.Activities;
    using ExpenseSample.Business.Workflows.Services;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Activities.Rules;

    #endregion

    [WorkflowMarkupSource(@"D:\Projects\Sample\ExpenseSample V2\Business.Workflows\ExpenseSequential.xoml", "DF349C07D2BAC94C44817D0620C5E1BC")]
    public class ExpenseSequential : SequentialWorkflowActivity {
        private PolicyActivity CompleteOnExpire;
        private ExpireExpenseActivity ExpireUnattendedExpense;
        private EscalateExpenseActivity EscalateExpense;
        private PolicyActivity CompleteOnApproval;
        private ApproveExpenseActivity ApproveExpense;
        private ReviewExpenseActivity ReviewMedicalExpense;
        private PolicyActivity CompleteOnReview;
        private ApproveExpenseActivity AutoApproveExpense;
        private ReviewExpenseActivity ReviewExpense;
        private IfElseBranchActivity Unattended;
        private IfElseBranchActivity Pending;
        private IfElseBranchActivity NonEscalatedMedical;
        private IfElseBranchActivity EscalatedMedical;
        private IfElseBranchActivity WithinAuthority;
        private IfElseBranchActivity NotWithinAuthority;
        /// <summary>
        /// Runs after the delay and after GetLatestExpense has refreshed the expense. The Pending
        /// branch (IsPending) escalates the expense and leaves the loop running. The Unattended
        /// branch has no condition, so it acts as the else: it expires the expense and runs
        /// CompleteOnExpire.
        /// </summary>
        private IfElseActivity EvaluateStatus;
        private GetLatestExpenseActivity GetLatestExpense;
        /// <summary>
        /// Parsed from "00:00:45", so an expense with no event for 45 seconds takes the Timeout
        /// branch.
        /// </summary>
        private DelayActivity TimeoutDuration;
        private PolicyActivity ProcessComplete;
        private DisburseExpenseActivity DisburseExpense;
        private HandleExternalEventActivity ExpenseDisbursed;
        /// <summary>
        /// Chosen after ExpenseApproved. EscalatedMedical sends the expense to
        /// ReviewMedicalExpense; otherwise it is approved and CompleteOnApproval runs.
        /// </summary>
        private IfElseActivity EvaluateExpenseType;
        private HandleExternalEventActivity ExpenseApproved;
        /// <summary>
        /// Chosen after ExpenseReviewed. When IsMedicalOrExceedLimit holds, ReviewExpense runs;
        /// otherwise the else branch auto-approves and runs CompleteOnReview.
        /// </summary>
        private IfElseActivity EvaluateManagerAuthority;
        private HandleExternalEventActivity ExpenseReviewed;
        private PolicyActivity CompleteOnCancel;
        private CancelExpenseActivity CancelExpense;
        private HandleExternalEventActivity ExpenseCancelled;
        private EventDrivenActivity Timeout;
        private EventDrivenActivity Disburse;
        private EventDrivenActivity Approval;
        private EventDrivenActivity Review;
        private EventDrivenActivity Cancellation;
        /// <summary>
        /// The listen completes with only the first branch whose event or delay fires, so exactly
        /// one action is taken per loop pass.
        /// </summary>
        private ListenActivity WaitForAction;
        private SequenceActivity ProcessSequence;
        /// <summary>
        /// The condition is checked before each pass, so the loop stops only after a pass leaves
        /// IsNotCompleted false.
        /// </summary>
        private WhileActivity WhileNotCompleted;
        private SubmitExpenseActivity SubmitExpense;
        /// <summary>
        /// First child of the workflow: nothing else runs until the local service raises
        /// ExpenseSubmitted.
        /// </summary>
        private HandleExternalEventActivity ExpenseSubmitted;
        public static DependencyProperty IsCompletedProperty = DependencyProperty.Register("IsCompleted", typeof(System.Boolean), typeof(ExpenseSample.Business.Workflows.ExpenseSequential));
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Parameters")]
        [Browsable(true)]
        public bool IsCompleted {
            get {
                return ((bool)(base.GetValue(ExpenseSample.Business.Workflows.ExpenseSequential.IsCompletedProperty)));
            }
            set {
                base.SetValue(ExpenseSample.Business.Workflows.ExpenseSequential.IsCompletedProperty, value);
            }
        }
        
        /// <summary>
        /// Receives the event argument of ExpenseSubmitted and ExpenseCancelled. Submit, cancel,
        /// escalate, expire and GetLatestExpense all bind to ExpenseArgs.Expense.
        /// </summary>
        public static DependencyProperty ExpenseArgsProperty = DependencyProperty.Register("ExpenseArgs", typeof(ExpenseSample.Business.Workflows.Services.ExpenseEventArgs), typeof(ExpenseSample.Business.Workflows.ExpenseSequential));
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Parameters")]
        [Browsable(true)]
        public ExpenseEventArgs ExpenseArgs {
            get {
                return ((ExpenseEventArgs)(base.GetValue(ExpenseSample.Business.Workflows.ExpenseSequential.ExpenseArgsProperty)));
            }
            set {
                base.SetValue(ExpenseSample.Business.Workflows.ExpenseSequential.ExpenseArgsProperty, value);
            }
        }
        
        /// <summary>
        /// Receives the argument of ExpenseReviewed, ExpenseApproved and ExpenseDisbursed. The
        /// review, approve and disburse activities read its Expense and Review.
        /// </summary>
        public static DependencyProperty ReviewArgsProperty = DependencyProperty.Register("ReviewArgs", typeof(ExpenseSample.Business.Workflows.Services.ReviewEventArgs), typeof(ExpenseSample.Business.Workflows.ExpenseSequential));
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Parameters")]
        [Browsable(true)]
        public ReviewEventArgs ReviewArgs {
            get {
                return ((ReviewEventArgs)(base.GetValue(ExpenseSample.Business.Workflows.ExpenseSequential.ReviewArgsProperty)));
            }
            set {
                base.SetValue(ExpenseSample.Business.Workflows.ExpenseSequential.ReviewArgsProperty, value);
            }
        }
        
        public ExpenseSequential() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Builds the activity tree. It creates every activity, configures bindings and conditions,
        /// then nests children. Activities can only be added while CanModifyActivities is true, so
        /// it is set before the additions and cleared at the end.
        /// </summary>
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            this.CompleteOnExpire = new System.Workflow.Activities.PolicyActivity();
            this.ExpireUnattendedExpense = new ExpenseSample.Business.Workflows.Activities.ExpireExpenseActivity();
            this.EscalateExpense = new ExpenseSample.Business.Workflows.Activities.EscalateExpenseActivity();
            this.CompleteOnApproval = new System.Workflow.Activities.PolicyActivity();
            this.ApproveExpense = new ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity();
            this.ReviewMedicalExpense = new ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity();
            this.CompleteOnReview = new System.Workflow.Activities.PolicyActivity();
            this.AutoApproveExpense = new ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity();
            this.ReviewExpense = new ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity();
            this.Unattended = new System.Workflow.Activities.IfElseBranchActivity();
            this.Pending = new System.Workflow.Activities.IfElseBranchActivity();
            this.NonEscalatedMedical = new System.Workflow.Activities.IfElseBranchActivity();
            this.EscalatedMedical = new System.Workflow.Activities.IfElseBranchActivity();
            this.WithinAuthority = new System.Workflow.Activities.IfElseBranchActivity();
            this.NotWithinAuthority = new System.Workflow.Activities.IfElseBranchActivity();
            this.EvaluateStatus = new System.Workflow.Activities.IfElseActivity();
            this.GetLatestExpense = new ExpenseSample.Business.Workflows.Activities.GetLatestExpenseActivity();
            this.TimeoutDuration = new System.Workflow.Activities.DelayActivity();
            this.ProcessComplete = new System.Workflow.Activities.PolicyActivity();
            this.DisburseExpense = new ExpenseSample.Business.Workflows.Activities.DisburseExpenseActivity();
            this.ExpenseDisbursed = new System.Workflow.Activities.HandleExternalEventActivity();
            this.EvaluateExpenseType = new System.Workflow.Activities.IfElseActivity();
            this.ExpenseApproved = new System.Workflow.Activities.HandleExternalEventActivity();
            this.EvaluateManagerAuthority = new System.Workflow.Activities.IfElseActivity();
            this.ExpenseReviewed = new System.Workflow.Activities.HandleExternalEventActivity();
            this.CompleteOnCancel = new System.Workflow.Activities.PolicyActivity();
            this.CancelExpense = new ExpenseSample.Business.Workflows.Activities.CancelExpenseActivity();
            this.ExpenseCancelled = new System.Workflow.Activities.HandleExternalEventActivity();
            this.Timeout = new System.Workflow.Activities.EventDrivenActivity();
            this.Disburse = new System.Workflow.Activities.EventDrivenActivity();
            this.Approval = new System.Workflow.Activities.EventDrivenActivity();
            this.Review = new System.Workflow.Activities.EventDrivenActivity();
            this.Cancellation = new System.Workflow.Activities.EventDrivenActivity();
            this.WaitForAction = new System.Workflow.Activities.ListenActivity();
            this.ProcessSequence = new System.Workflow.Activities.SequenceActivity();
            this.WhileNotCompleted = new System.Workflow.Activities.WhileActivity();
            this.SubmitExpense = new ExpenseSample.Business.Workflows.Activities.SubmitExpenseActivity();
            this.ExpenseSubmitted = new System.Workflow.Activities.HandleExternalEventActivity();
            // 
            // CompleteOnExpire
            // 
            this.CompleteOnExpire.Name = "CompleteOnExpire";
            this.CompleteOnExpire.RuleSetReference = new System.Workflow.Activities.Rules.RuleSetReference() {RuleSetName="CompleteBasedOnExpenseArgs"};
            // 
            // ExpireUnattendedExpense
            // 
            this.ExpireUnattendedExpense.Name = "ExpireUnattendedExpense";
            this.ExpireUnattendedExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ExpireExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ExpenseArgs.Expense"));
            // 
            // EscalateExpense
            // 
            this.EscalateExpense.Name = "EscalateExpense";
            this.EscalateExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.EscalateExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ExpenseArgs.Expense"));
            // 
            // CompleteOnApproval
            // 
            this.CompleteOnApproval.Name = "CompleteOnApproval";
            this.CompleteOnApproval.RuleSetReference = new System.Workflow.Activities.Rules.RuleSetReference() {RuleSetName="CompleteBasedOnReviewArgs"};
            // 
            // ApproveExpense
            // 
            this.ApproveExpense.Name = "ApproveExpense";
            this.ApproveExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Expense"));
            this.ApproveExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity.ReviewProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Review"));
            // 
            // ReviewMedicalExpense
            // 
            this.ReviewMedicalExpense.Name = "ReviewMedicalExpense";
            this.ReviewMedicalExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Expense"));
            this.ReviewMedicalExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity.ReviewProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Review"));
            // 
            // CompleteOnReview
            // 
            this.CompleteOnReview.Name = "CompleteOnReview";
            this.CompleteOnReview.RuleSetReference = new System.Workflow.Activities.Rules.RuleSetReference() {RuleSetName="CompleteBasedOnReviewArgs"};
            // 
            // AutoApproveExpense
            // 
            this.AutoApproveExpense.Name = "AutoApproveExpense";
            this.AutoApproveExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity.ReviewProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Review"));
            this.AutoApproveExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Expense"));
            // 
            // ReviewExpense
            // 
            this.ReviewExpense.Name = "ReviewExpense";
            this.ReviewExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Expense"));
            this.ReviewExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity.ReviewProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Review"));
            // 
            // Unattended
            // 
            this.Unattended.Activities.Add(this.ExpireUnattendedExpense);
            this.Unattended.Activities.Add(this.CompleteOnExpire);
            this.Unattended.Name = "Unattended";
            // 
            // Pending
            // 
            this.Pending.Activities.Add(this.EscalateExpense);
            this.Pending.Condition = new System.Workflow.Activities.Rules.RuleConditionReference() {ConditionName="IsPending"};
            this.Pending.Name = "Pending";
            // 
            // NonEscalatedMedical
            // 
            this.NonEscalatedMedical.Activities.Add(this.ApproveExpense);
            this.NonEscalatedMedical.Activities.Add(this.CompleteOnApproval);
            this.NonEscalatedMedical.Name = "NonEscalatedMedical";
            // 
            // EscalatedMedical
            // 
            this.EscalatedMedical.Activities.Add(this.ReviewMedicalExpense);
            this.EscalatedMedical.Condition = new System.Workflow.Activities.Rules.RuleConditionReference() {ConditionName="IsEscalatedMedical"};
            this.EscalatedMedical.Name = "EscalatedMedical";
            // 
            // WithinAuthority
            // 
            this.WithinAuthority.Activities.Add(this.AutoApproveExpense);
            this.WithinAuthority.Activities.Add(this.CompleteOnReview);
            this.WithinAuthority.Name = "WithinAuthority";
            // 
            // NotWithinAuthority
            // 
            this.NotWithinAuthority.Activities.Add(this.ReviewExpense);
            this.NotWithinAuthority.Condition = new System.Workflow.Activities.Rules.RuleConditionReference() {ConditionName="IsMedicalOrExceedLimit"};
            this.NotWithinAuthority.Name = "NotWithinAuthority";
            // 
            // EvaluateStatus
            // 
            this.EvaluateStatus.Activities.Add(this.Pending);
            this.EvaluateStatus.Activities.Add(this.Unattended);
            this.EvaluateStatus.Name = "EvaluateStatus";
            // 
            // GetLatestExpense
            // 
            this.GetLatestExpense.Name = "GetLatestExpense";
            this.GetLatestExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.GetLatestExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ExpenseArgs.Expense"));
            this.GetLatestExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.GetLatestExpenseActivity.ExpenseIDProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ExpenseArgs.Expense.ExpenseID"));
            // 
            // TimeoutDuration
            // 
            this.TimeoutDuration.Name = "TimeoutDuration";
            this.TimeoutDuration.TimeoutDuration = System.TimeSpan.Parse("00:00:45");
            // 
            // ProcessComplete
            // 
            this.ProcessComplete.Name = "ProcessComplete";
            this.ProcessComplete.RuleSetReference = new System.Workflow.Activities.Rules.RuleSetReference() {RuleSetName="CompleteBasedOnReviewArgs"};
            // 
            // DisburseExpense
            // 
            this.DisburseExpense.Name = "DisburseExpense";
            this.DisburseExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.DisburseExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Expense"));
            this.DisburseExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.DisburseExpenseActivity.ReviewProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs.Review"));
            // 
            // ExpenseDisbursed
            // 
            this.ExpenseDisbursed.EventName = "ExpenseDisbursed";
            this.ExpenseDisbursed.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseDisbursed.Name = "ExpenseDisbursed";
            System.Workflow.ComponentModel.WorkflowParameterBinding disbursedBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("e");
            disbursedBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs"));
            this.ExpenseDisbursed.ParameterBindings.Add(disbursedBinding);
            // 
            // EvaluateExpenseType
            // 
            this.EvaluateExpenseType.Activities.Add(this.EscalatedMedical);
            this.EvaluateExpenseType.Activities.Add(this.NonEscalatedMedical);
            this.EvaluateExpenseType.Name = "EvaluateExpenseType";
            // 
            // ExpenseApproved
            // 
            this.ExpenseApproved.EventName = "ExpenseApproved";
            this.ExpenseApproved.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseApproved.Name = "ExpenseApproved";
            System.Workflow.ComponentModel.WorkflowParameterBinding approvedBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("e");
            approvedBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs"));
            this.ExpenseApproved.ParameterBindings.Add(approvedBinding);
            // 
            // EvaluateManagerAuthority
            // 
            this.EvaluateManagerAuthority.Activities.Add(this.NotWithinAuthority);
            this.EvaluateManagerAuthority.Activities.Add(this.WithinAuthority);
            this.EvaluateManagerAuthority.Name = "EvaluateManagerAuthority";
            // 
            // ExpenseReviewed
            // 
            this.ExpenseReviewed.EventName = "ExpenseReviewed";
            this.ExpenseReviewed.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseReviewed.Name = "ExpenseReviewed";
            System.Workflow.ComponentModel.WorkflowParameterBinding reviewedBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("e");
            reviewedBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ReviewArgs"));
            this.ExpenseReviewed.ParameterBindings.Add(reviewedBinding);
            // 
            // CompleteOnCancel
            // 
            this.CompleteOnCancel.Name = "CompleteOnCancel";
            this.CompleteOnCancel.RuleSetReference = new System.Workflow.Activities.Rules.RuleSetReference() {RuleSetName="CompleteBasedOnExpenseArgs"};
            // 
            // CancelExpense
            // 
            this.CancelExpense.Name = "CancelExpense";
            this.CancelExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.CancelExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ExpenseArgs.Expense"));
            // 
            // ExpenseCancelled
            // 
            this.ExpenseCancelled.EventName = "ExpenseCancelled";
            this.ExpenseCancelled.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseCancelled.Name = "ExpenseCancelled";
            System.Workflow.ComponentModel.WorkflowParameterBinding cancelledBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("e");
            cancelledBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ExpenseArgs"));
            this.ExpenseCancelled.ParameterBindings.Add(cancelledBinding);
            // 
            // Timeout
            // 
            this.Timeout.Activities.Add(this.TimeoutDuration);
            this.Timeout.Activities.Add(this.GetLatestExpense);
            this.Timeout.Activities.Add(this.EvaluateStatus);
            this.Timeout.Name = "Timeout";
            // 
            // Disburse
            // 
            this.Disburse.Activities.Add(this.ExpenseDisbursed);
            this.Disburse.Activities.Add(this.DisburseExpense);
            this.Disburse.Activities.Add(this.ProcessComplete);
            this.Disburse.Name = "Disburse";
            // 
            // Approval
            // 
            this.Approval.Activities.Add(this.ExpenseApproved);
            this.Approval.Activities.Add(this.EvaluateExpenseType);
            this.Approval.Name = "Approval";
            // 
            // Review
            // 
            this.Review.Activities.Add(this.ExpenseReviewed);
            this.Review.Activities.Add(this.EvaluateManagerAuthority);
            this.Review.Name = "Review";
            // 
            // Cancellation
            // 
            this.Cancellation.Activities.Add(this.ExpenseCancelled);
            this.Cancellation.Activities.Add(this.CancelExpense);
            this.Cancellation.Activities.Add(this.CompleteOnCancel);
            this.Cancellation.Name = "Cancellation";
            // 
            // WaitForAction
            // 
            this.WaitForAction.Activities.Add(this.Cancellation);
            this.WaitForAction.Activities.Add(this.Review);
            this.WaitForAction.Activities.Add(this.Approval);
            this.WaitForAction.Activities.Add(this.Disburse);
            this.WaitForAction.Activities.Add(this.Timeout);
            this.WaitForAction.Name = "WaitForAction";
            // 
            // ProcessSequence
            // 
            this.ProcessSequence.Activities.Add(this.WaitForAction);
            this.ProcessSequence.Name = "ProcessSequence";
            // 
            // WhileNotCompleted
            // 
            this.WhileNotCompleted.Activities.Add(this.ProcessSequence);
            this.WhileNotCompleted.Condition = new System.Workflow.Activities.Rules.RuleConditionReference() {ConditionName="IsNotCompleted"};
            this.WhileNotCompleted.Name = "WhileNotCompleted";
            // 
            // SubmitExpense
            // 
            this.SubmitExpense.Name = "SubmitExpense";
            this.SubmitExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.SubmitExpenseActivity.ExpenseProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ExpenseArgs.Expense"));
            // 
            // ExpenseSubmitted
            // 
            this.ExpenseSubmitted.EventName = "ExpenseSubmitted";
            this.ExpenseSubmitted.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseSubmitted.Name = "ExpenseSubmitted";
            System.Workflow.ComponentModel.WorkflowParameterBinding submittedBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("e");
            submittedBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("ExpenseSequential", "ExpenseArgs"));
            this.ExpenseSubmitted.ParameterBindings.Add(submittedBinding);
            // 
            // ExpenseSequential
            // 
            this.Activities.Add(this.ExpenseSubmitted);
            this.Activities.Add(this.SubmitExpense);
            this.Activities.Add(this.WhileNotCompleted);
            this.Name = "ExpenseSequential";
            this.CanModifyActivities = false;
        }
    }
}
