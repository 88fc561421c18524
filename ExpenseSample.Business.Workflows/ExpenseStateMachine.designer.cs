using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using ExpenseSample.Business.Workflows.Services;
using ExpenseSample.Business.Workflows.Activities;

namespace ExpenseSample.Business.Workflows
{
    public sealed partial class ExpenseStateMachine : StateMachineWorkflowActivity
    {
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference6 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference7 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference8 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding33 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding34 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding13 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding43 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding61 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding73 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind49 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind51 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding89 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            this.ApproveToComplete = new System.Workflow.Activities.SetStateActivity();
            this.ApproveToDisburse = new System.Workflow.Activities.SetStateActivity();
            this.ReviewMedicalToComplete = new System.Workflow.Activities.SetStateActivity();
            this.ReviewMedicalToApprove = new System.Workflow.Activities.SetStateActivity();
            this.FastTrackToComplete = new System.Workflow.Activities.SetStateActivity();
            this.FastTrackToDisburse = new System.Workflow.Activities.SetStateActivity();
            this.ReviewToComplete = new System.Workflow.Activities.SetStateActivity();
            this.ReviewToApprove = new System.Workflow.Activities.SetStateActivity();
            this.Rejected = new System.Workflow.Activities.IfElseBranchActivity();
            this.Approved = new System.Workflow.Activities.IfElseBranchActivity();
            this.MedicalRejected = new System.Workflow.Activities.IfElseBranchActivity();
            this.MedicalReviewed = new System.Workflow.Activities.IfElseBranchActivity();
            this.FastTrackRejected = new System.Workflow.Activities.IfElseBranchActivity();
            this.FastTrackApproved = new System.Workflow.Activities.IfElseBranchActivity();
            this.ReviewRejected = new System.Workflow.Activities.IfElseBranchActivity();
            this.ReviewApproved = new System.Workflow.Activities.IfElseBranchActivity();
            this.EvaluateApproveOutcome = new System.Workflow.Activities.IfElseActivity();
            this.ApproveExpense = new ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity();
            this.EvaluateReviewMedicalOutcome = new System.Workflow.Activities.IfElseActivity();
            this.ReviewMedicalExpense = new ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity();
            this.EvaluateFastTrackApprovalOutcome = new System.Workflow.Activities.IfElseActivity();
            this.AutoApproveExpense = new ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity();
            this.EvaluateReviewOutcome = new System.Workflow.Activities.IfElseActivity();
            this.ReviewExpense = new ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity();
            this.NonEscalatedMedical = new System.Workflow.Activities.IfElseBranchActivity();
            this.EscalatedMedical = new System.Workflow.Activities.IfElseBranchActivity();
            this.WithinAuthority = new System.Workflow.Activities.IfElseBranchActivity();
            this.NotWithinAuthority = new System.Workflow.Activities.IfElseBranchActivity();
            this.CancelAtDisburseToComplete = new System.Workflow.Activities.SetStateActivity();
            this.CancelExpenseAtDisburse = new ExpenseSample.Business.Workflows.Activities.CancelExpenseActivity();
            this.ExpenseAtDisburseCancelled = new System.Workflow.Activities.HandleExternalEventActivity();
            this.DisburseExpiredToComplete = new System.Workflow.Activities.SetStateActivity();
            this.ExpireUndisbursedExpense = new ExpenseSample.Business.Workflows.Activities.ExpireExpenseActivity();
            this.DisburseDuration = new System.Workflow.Activities.DelayActivity();
            this.DisburseToComplete = new System.Workflow.Activities.SetStateActivity();
            this.DisburseExpense = new ExpenseSample.Business.Workflows.Activities.DisburseExpenseActivity();
            this.ExpenseDisbursed = new System.Workflow.Activities.HandleExternalEventActivity();
            this.CancelAtApproveToComplete = new System.Workflow.Activities.SetStateActivity();
            this.CancelExpenseAtApprove = new ExpenseSample.Business.Workflows.Activities.CancelExpenseActivity();
            this.ExpenseAtApproveCancelled = new System.Workflow.Activities.HandleExternalEventActivity();
            this.ApprovalExpiredToComplete = new System.Workflow.Activities.SetStateActivity();
            this.ExpireUnapprovedExpense = new ExpenseSample.Business.Workflows.Activities.ExpireExpenseActivity();
            this.ApprovalDuration = new System.Workflow.Activities.DelayActivity();
            this.EvaluateExpenseType = new System.Workflow.Activities.IfElseActivity();
            this.ExpenseApproved = new System.Workflow.Activities.HandleExternalEventActivity();
            this.CancelledAtReviewToComplete = new System.Workflow.Activities.SetStateActivity();
            this.CancelExpense = new ExpenseSample.Business.Workflows.Activities.CancelExpenseActivity();
            this.ExpenseCancelled = new System.Workflow.Activities.HandleExternalEventActivity();
            this.EscalateToApprove = new System.Workflow.Activities.SetStateActivity();
            this.EscalateExpense = new ExpenseSample.Business.Workflows.Activities.EscalateExpenseActivity();
            this.ReviewDuration = new System.Workflow.Activities.DelayActivity();
            this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.EvaluateAuthority = new System.Workflow.Activities.IfElseActivity();
            this.ExpenseReviewed = new System.Workflow.Activities.HandleExternalEventActivity();
            this.SubmitToReview = new System.Workflow.Activities.SetStateActivity();
            this.SubmitExpense = new ExpenseSample.Business.Workflows.Activities.SubmitExpenseActivity();
            this.ExpenseSubmitted = new System.Workflow.Activities.HandleExternalEventActivity();
            this.CancelAtDisburseEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.DisburseTimeoutEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.ExpenseDisbursedEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.CancelAtApproveEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.ApprovalTimeoutEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.ExpenseApprovedEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.CancelledAtReviewEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.ReviewTimeoutEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.ExpenseReviewedEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.ExpenseSubmittedEvent = new System.Workflow.Activities.EventDrivenActivity();
            this.Disburse = new System.Workflow.Activities.StateActivity();
            this.Approve = new System.Workflow.Activities.StateActivity();
            this.Completed = new System.Workflow.Activities.StateActivity();
            this.Review = new System.Workflow.Activities.StateActivity();
            this.Submit = new System.Workflow.Activities.StateActivity();
            // 
            // ApproveToComplete
            // 
            this.ApproveToComplete.Name = "ApproveToComplete";
            this.ApproveToComplete.TargetStateName = "Completed";
            // 
            // ApproveToDisburse
            // 
            this.ApproveToDisburse.Name = "ApproveToDisburse";
            this.ApproveToDisburse.TargetStateName = "Disburse";
            // 
            // ReviewMedicalToComplete
            // 
            this.ReviewMedicalToComplete.Name = "ReviewMedicalToComplete";
            this.ReviewMedicalToComplete.TargetStateName = "Completed";
            // 
            // ReviewMedicalToApprove
            // 
            this.ReviewMedicalToApprove.Name = "ReviewMedicalToApprove";
            this.ReviewMedicalToApprove.TargetStateName = "Approve";
            // 
            // FastTrackToComplete
            // 
            this.FastTrackToComplete.Name = "FastTrackToComplete";
            this.FastTrackToComplete.TargetStateName = "Completed";
            // 
            // FastTrackToDisburse
            // 
            this.FastTrackToDisburse.Name = "FastTrackToDisburse";
            this.FastTrackToDisburse.TargetStateName = "Disburse";
            // 
            // ReviewToComplete
            // 
            this.ReviewToComplete.Name = "ReviewToComplete";
            this.ReviewToComplete.TargetStateName = "Completed";
            // 
            // ReviewToApprove
            // 
            this.ReviewToApprove.Name = "ReviewToApprove";
            this.ReviewToApprove.TargetStateName = "Approve";
            // 
            // Rejected
            // 
            this.Rejected.Activities.Add(this.ApproveToComplete);
            this.Rejected.Name = "Rejected";
            // 
            // Approved
            // 
            this.Approved.Activities.Add(this.ApproveToDisburse);
            ruleconditionreference5.ConditionName = "IsApproved";
            this.Approved.Condition = ruleconditionreference5;
            this.Approved.Name = "Approved";
            // 
            // MedicalRejected
            // 
            this.MedicalRejected.Activities.Add(this.ReviewMedicalToComplete);
            this.MedicalRejected.Name = "MedicalRejected";
            // 
            // MedicalReviewed
            // 
            this.MedicalReviewed.Activities.Add(this.ReviewMedicalToApprove);
            ruleconditionreference6.ConditionName = "IsApproved";
            this.MedicalReviewed.Condition = ruleconditionreference6;
            this.MedicalReviewed.Name = "MedicalReviewed";
            // 
            // FastTrackRejected
            // 
            this.FastTrackRejected.Activities.Add(this.FastTrackToComplete);
            this.FastTrackRejected.Name = "FastTrackRejected";
            // 
            // FastTrackApproved
            // 
            this.FastTrackApproved.Activities.Add(this.FastTrackToDisburse);
            ruleconditionreference7.ConditionName = "IsApproved";
            this.FastTrackApproved.Condition = ruleconditionreference7;
            this.FastTrackApproved.Name = "FastTrackApproved";
            // 
            // ReviewRejected
            // 
            this.ReviewRejected.Activities.Add(this.ReviewToComplete);
            this.ReviewRejected.Name = "ReviewRejected";
            // 
            // ReviewApproved
            // 
            this.ReviewApproved.Activities.Add(this.ReviewToApprove);
            ruleconditionreference8.ConditionName = "IsApproved";
            this.ReviewApproved.Condition = ruleconditionreference8;
            this.ReviewApproved.Name = "ReviewApproved";
            // 
            // EvaluateApproveOutcome
            // 
            this.EvaluateApproveOutcome.Activities.Add(this.Approved);
            this.EvaluateApproveOutcome.Activities.Add(this.Rejected);
            this.EvaluateApproveOutcome.Name = "EvaluateApproveOutcome";
            // 
            // ApproveExpense
            // 
            activitybind29.Name = "ExpenseStateMachine";
            activitybind29.Path = "ReviewArgs.Expense";
            this.ApproveExpense.Name = "ApproveExpense";
            activitybind30.Name = "ExpenseStateMachine";
            activitybind30.Path = "ReviewArgs.Review";
            this.ApproveExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.ApproveExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity.ReviewProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            // 
            // EvaluateReviewMedicalOutcome
            // 
            this.EvaluateReviewMedicalOutcome.Activities.Add(this.MedicalReviewed);
            this.EvaluateReviewMedicalOutcome.Activities.Add(this.MedicalRejected);
            this.EvaluateReviewMedicalOutcome.Name = "EvaluateReviewMedicalOutcome";
            // 
            // ReviewMedicalExpense
            // 
            activitybind35.Name = "ExpenseStateMachine";
            activitybind35.Path = "ReviewArgs.Expense";
            this.ReviewMedicalExpense.Name = "ReviewMedicalExpense";
            activitybind36.Name = "ExpenseStateMachine";
            activitybind36.Path = "ReviewArgs.Review";
            this.ReviewMedicalExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            this.ReviewMedicalExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity.ReviewProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            // 
            // EvaluateFastTrackApprovalOutcome
            // 
            this.EvaluateFastTrackApprovalOutcome.Activities.Add(this.FastTrackApproved);
            this.EvaluateFastTrackApprovalOutcome.Activities.Add(this.FastTrackRejected);
            this.EvaluateFastTrackApprovalOutcome.Name = "EvaluateFastTrackApprovalOutcome";
            // 
            // AutoApproveExpense
            // 
            activitybind31.Name = "ExpenseStateMachine";
            activitybind31.Path = "ReviewArgs.Expense";
            this.AutoApproveExpense.Name = "AutoApproveExpense";
            activitybind32.Name = "ExpenseStateMachine";
            activitybind32.Path = "ReviewArgs.Review";
            this.AutoApproveExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            this.AutoApproveExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ApproveExpenseActivity.ReviewProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            // 
            // EvaluateReviewOutcome
            // 
            this.EvaluateReviewOutcome.Activities.Add(this.ReviewApproved);
            this.EvaluateReviewOutcome.Activities.Add(this.ReviewRejected);
            this.EvaluateReviewOutcome.Name = "EvaluateReviewOutcome";
            // 
            // ReviewExpense
            // 
            activitybind43.Name = "ExpenseStateMachine";
            activitybind43.Path = "ReviewArgs.Expense";
            this.ReviewExpense.Name = "ReviewExpense";
            activitybind44.Name = "ExpenseStateMachine";
            activitybind44.Path = "ReviewArgs.Review";
            this.ReviewExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind43)));
            this.ReviewExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ReviewExpenseActivity.ReviewProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind44)));
            // 
            // NonEscalatedMedical
            // 
            this.NonEscalatedMedical.Activities.Add(this.ApproveExpense);
            this.NonEscalatedMedical.Activities.Add(this.EvaluateApproveOutcome);
            this.NonEscalatedMedical.Name = "NonEscalatedMedical";
            // 
            // EscalatedMedical
            // 
            this.EscalatedMedical.Activities.Add(this.ReviewMedicalExpense);
            this.EscalatedMedical.Activities.Add(this.EvaluateReviewMedicalOutcome);
            ruleconditionreference1.ConditionName = "IsEscalatedMedical";
            this.EscalatedMedical.Condition = ruleconditionreference1;
            this.EscalatedMedical.Name = "EscalatedMedical";
            // 
            // WithinAuthority
            // 
            this.WithinAuthority.Activities.Add(this.AutoApproveExpense);
            this.WithinAuthority.Activities.Add(this.EvaluateFastTrackApprovalOutcome);
            this.WithinAuthority.Name = "WithinAuthority";
            // 
            // NotWithinAuthority
            // 
            this.NotWithinAuthority.Activities.Add(this.ReviewExpense);
            this.NotWithinAuthority.Activities.Add(this.EvaluateReviewOutcome);
            ruleconditionreference2.ConditionName = "IsMedicalOrExceedLimit";
            this.NotWithinAuthority.Condition = ruleconditionreference2;
            this.NotWithinAuthority.Name = "NotWithinAuthority";
            // 
            // CancelAtDisburseToComplete
            // 
            this.CancelAtDisburseToComplete.Name = "CancelAtDisburseToComplete";
            this.CancelAtDisburseToComplete.TargetStateName = "Completed";
            // 
            // CancelExpenseAtDisburse
            // 
            activitybind1.Name = "ExpenseStateMachine";
            activitybind1.Path = "ExpenseArgs.Expense";
            this.CancelExpenseAtDisburse.Name = "CancelExpenseAtDisburse";
            this.CancelExpenseAtDisburse.SetBinding(ExpenseSample.Business.Workflows.Activities.CancelExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // ExpenseAtDisburseCancelled
            // 
            this.ExpenseAtDisburseCancelled.EventName = "ExpenseCancelled";
            this.ExpenseAtDisburseCancelled.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseAtDisburseCancelled.Name = "ExpenseAtDisburseCancelled";
            activitybind2.Name = "ExpenseStateMachine";
            activitybind2.Path = "ExpenseArgs";
            workflowparameterbinding33.ParameterName = "e";
            workflowparameterbinding33.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.ExpenseAtDisburseCancelled.ParameterBindings.Add(workflowparameterbinding33);
            // 
            // DisburseExpiredToComplete
            // 
            this.DisburseExpiredToComplete.Name = "DisburseExpiredToComplete";
            this.DisburseExpiredToComplete.TargetStateName = "Completed";
            // 
            // ExpireUndisbursedExpense
            // 
            activitybind25.Name = "ExpenseStateMachine";
            activitybind25.Path = "ExpenseArgs.Expense";
            this.ExpireUndisbursedExpense.Name = "ExpireUndisbursedExpense";
            this.ExpireUndisbursedExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ExpireExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // DisburseDuration
            // 
            this.DisburseDuration.Name = "DisburseDuration";
            this.DisburseDuration.TimeoutDuration = System.TimeSpan.Parse("00:00:30");
            // 
            // DisburseToComplete
            // 
            this.DisburseToComplete.Name = "DisburseToComplete";
            this.DisburseToComplete.TargetStateName = "Completed";
            // 
            // DisburseExpense
            // 
            activitybind5.Name = "ExpenseStateMachine";
            activitybind5.Path = "ReviewArgs.Expense";
            this.DisburseExpense.Name = "DisburseExpense";
            activitybind6.Name = "ExpenseStateMachine";
            activitybind6.Path = "ReviewArgs.Review";
            this.DisburseExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.DisburseExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.DisburseExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.DisburseExpenseActivity.ReviewProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // ExpenseDisbursed
            // 
            this.ExpenseDisbursed.EventName = "ExpenseDisbursed";
            this.ExpenseDisbursed.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseDisbursed.Name = "ExpenseDisbursed";
            activitybind27.Name = "ExpenseStateMachine";
            activitybind27.Path = "ReviewArgs";
            workflowparameterbinding34.ParameterName = "e";
            workflowparameterbinding34.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            this.ExpenseDisbursed.ParameterBindings.Add(workflowparameterbinding34);
            // 
            // CancelAtApproveToComplete
            // 
            this.CancelAtApproveToComplete.Name = "CancelAtApproveToComplete";
            this.CancelAtApproveToComplete.TargetStateName = "Completed";
            // 
            // CancelExpenseAtApprove
            // 
            activitybind13.Name = "ExpenseStateMachine";
            activitybind13.Path = "ExpenseArgs.Expense";
            this.CancelExpenseAtApprove.Name = "CancelExpenseAtApprove";
            this.CancelExpenseAtApprove.SetBinding(ExpenseSample.Business.Workflows.Activities.CancelExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // ExpenseAtApproveCancelled
            // 
            this.ExpenseAtApproveCancelled.EventName = "ExpenseCancelled";
            this.ExpenseAtApproveCancelled.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseAtApproveCancelled.Name = "ExpenseAtApproveCancelled";
            activitybind14.Name = "ExpenseStateMachine";
            activitybind14.Path = "ExpenseArgs";
            workflowparameterbinding13.ParameterName = "e";
            workflowparameterbinding13.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.ExpenseAtApproveCancelled.ParameterBindings.Add(workflowparameterbinding13);
            // 
            // ApprovalExpiredToComplete
            // 
            this.ApprovalExpiredToComplete.Name = "ApprovalExpiredToComplete";
            this.ApprovalExpiredToComplete.TargetStateName = "Completed";
            // 
            // ExpireUnapprovedExpense
            // 
            activitybind23.Name = "ExpenseStateMachine";
            activitybind23.Path = "ExpenseArgs.Expense";
            this.ExpireUnapprovedExpense.Name = "ExpireUnapprovedExpense";
            this.ExpireUnapprovedExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.ExpireExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // ApprovalDuration
            // 
            this.ApprovalDuration.Name = "ApprovalDuration";
            this.ApprovalDuration.TimeoutDuration = System.TimeSpan.Parse("00:00:30");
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
            activitybind21.Name = "ExpenseStateMachine";
            activitybind21.Path = "ReviewArgs";
            workflowparameterbinding43.ParameterName = "e";
            workflowparameterbinding43.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.ExpenseApproved.ParameterBindings.Add(workflowparameterbinding43);
            // 
            // CancelledAtReviewToComplete
            // 
            this.CancelledAtReviewToComplete.Name = "CancelledAtReviewToComplete";
            this.CancelledAtReviewToComplete.TargetStateName = "Completed";
            // 
            // CancelExpense
            // 
            activitybind37.Name = "ExpenseStateMachine";
            activitybind37.Path = "ExpenseArgs.Expense";
            this.CancelExpense.Name = "CancelExpense";
            this.CancelExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.CancelExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind37)));
            // 
            // ExpenseCancelled
            // 
            this.ExpenseCancelled.EventName = "ExpenseCancelled";
            this.ExpenseCancelled.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseCancelled.Name = "ExpenseCancelled";
            activitybind38.Name = "ExpenseStateMachine";
            activitybind38.Path = "ExpenseArgs";
            workflowparameterbinding61.ParameterName = "e";
            workflowparameterbinding61.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind38)));
            this.ExpenseCancelled.ParameterBindings.Add(workflowparameterbinding61);
            // 
            // EscalateToApprove
            // 
            this.EscalateToApprove.Name = "EscalateToApprove";
            this.EscalateToApprove.TargetStateName = "Approve";
            // 
            // EscalateExpense
            // 
            activitybind39.Name = "ExpenseStateMachine";
            activitybind39.Path = "ExpenseArgs.Expense";
            this.EscalateExpense.Name = "EscalateExpense";
            this.EscalateExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.EscalateExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind39)));
            // 
            // ReviewDuration
            // 
            this.ReviewDuration.Name = "ReviewDuration";
            this.ReviewDuration.TimeoutDuration = System.TimeSpan.Parse("00:00:30");
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // EvaluateAuthority
            // 
            this.EvaluateAuthority.Activities.Add(this.NotWithinAuthority);
            this.EvaluateAuthority.Activities.Add(this.WithinAuthority);
            this.EvaluateAuthority.Name = "EvaluateAuthority";
            // 
            // ExpenseReviewed
            // 
            this.ExpenseReviewed.EventName = "ExpenseReviewed";
            this.ExpenseReviewed.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseReviewed.Name = "ExpenseReviewed";
            activitybind47.Name = "ExpenseStateMachine";
            activitybind47.Path = "ReviewArgs";
            workflowparameterbinding73.ParameterName = "e";
            workflowparameterbinding73.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind47)));
            this.ExpenseReviewed.ParameterBindings.Add(workflowparameterbinding73);
            // 
            // SubmitToReview
            // 
            this.SubmitToReview.Name = "SubmitToReview";
            this.SubmitToReview.TargetStateName = "Review";
            // 
            // SubmitExpense
            // 
            activitybind49.Name = "ExpenseStateMachine";
            activitybind49.Path = "ExpenseArgs.Expense";
            this.SubmitExpense.Name = "SubmitExpense";
            this.SubmitExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.SubmitExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind49)));
            // 
            // ExpenseSubmitted
            // 
            this.ExpenseSubmitted.EventName = "ExpenseSubmitted";
            this.ExpenseSubmitted.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ExpenseSubmitted.Name = "ExpenseSubmitted";
            activitybind51.Name = "ExpenseStateMachine";
            activitybind51.Path = "ExpenseArgs";
            workflowparameterbinding89.ParameterName = "e";
            workflowparameterbinding89.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind51)));
            this.ExpenseSubmitted.ParameterBindings.Add(workflowparameterbinding89);
            // 
            // CancelAtDisburseEvent
            // 
            this.CancelAtDisburseEvent.Activities.Add(this.ExpenseAtDisburseCancelled);
            this.CancelAtDisburseEvent.Activities.Add(this.CancelExpenseAtDisburse);
            this.CancelAtDisburseEvent.Activities.Add(this.CancelAtDisburseToComplete);
            this.CancelAtDisburseEvent.Name = "CancelAtDisburseEvent";
            // 
            // DisburseTimeoutEvent
            // 
            this.DisburseTimeoutEvent.Activities.Add(this.DisburseDuration);
            this.DisburseTimeoutEvent.Activities.Add(this.ExpireUndisbursedExpense);
            this.DisburseTimeoutEvent.Activities.Add(this.DisburseExpiredToComplete);
            this.DisburseTimeoutEvent.Name = "DisburseTimeoutEvent";
            // 
            // ExpenseDisbursedEvent
            // 
            this.ExpenseDisbursedEvent.Activities.Add(this.ExpenseDisbursed);
            this.ExpenseDisbursedEvent.Activities.Add(this.DisburseExpense);
            this.ExpenseDisbursedEvent.Activities.Add(this.DisburseToComplete);
            this.ExpenseDisbursedEvent.Name = "ExpenseDisbursedEvent";
            // 
            // CancelAtApproveEvent
            // 
            this.CancelAtApproveEvent.Activities.Add(this.ExpenseAtApproveCancelled);
            this.CancelAtApproveEvent.Activities.Add(this.CancelExpenseAtApprove);
            this.CancelAtApproveEvent.Activities.Add(this.CancelAtApproveToComplete);
            this.CancelAtApproveEvent.Name = "CancelAtApproveEvent";
            // 
            // ApprovalTimeoutEvent
            // 
            this.ApprovalTimeoutEvent.Activities.Add(this.ApprovalDuration);
            this.ApprovalTimeoutEvent.Activities.Add(this.ExpireUnapprovedExpense);
            this.ApprovalTimeoutEvent.Activities.Add(this.ApprovalExpiredToComplete);
            this.ApprovalTimeoutEvent.Name = "ApprovalTimeoutEvent";
            // 
            // ExpenseApprovedEvent
            // 
            this.ExpenseApprovedEvent.Activities.Add(this.ExpenseApproved);
            this.ExpenseApprovedEvent.Activities.Add(this.EvaluateExpenseType);
            this.ExpenseApprovedEvent.Name = "ExpenseApprovedEvent";
            // 
            // CancelledAtReviewEvent
            // 
            this.CancelledAtReviewEvent.Activities.Add(this.ExpenseCancelled);
            this.CancelledAtReviewEvent.Activities.Add(this.CancelExpense);
            this.CancelledAtReviewEvent.Activities.Add(this.CancelledAtReviewToComplete);
            this.CancelledAtReviewEvent.Name = "CancelledAtReviewEvent";
            // 
            // ReviewTimeoutEvent
            // 
            this.ReviewTimeoutEvent.Activities.Add(this.ReviewDuration);
            this.ReviewTimeoutEvent.Activities.Add(this.EscalateExpense);
            this.ReviewTimeoutEvent.Activities.Add(this.EscalateToApprove);
            this.ReviewTimeoutEvent.Name = "ReviewTimeoutEvent";
            // 
            // ExpenseReviewedEvent
            // 
            this.ExpenseReviewedEvent.Activities.Add(this.ExpenseReviewed);
            this.ExpenseReviewedEvent.Activities.Add(this.EvaluateAuthority);
            this.ExpenseReviewedEvent.Activities.Add(this.faultHandlersActivity1);
            this.ExpenseReviewedEvent.Name = "ExpenseReviewedEvent";
            // 
            // ExpenseSubmittedEvent
            // 
            this.ExpenseSubmittedEvent.Activities.Add(this.ExpenseSubmitted);
            this.ExpenseSubmittedEvent.Activities.Add(this.SubmitExpense);
            this.ExpenseSubmittedEvent.Activities.Add(this.SubmitToReview);
            this.ExpenseSubmittedEvent.Name = "ExpenseSubmittedEvent";
            // 
            // Disburse
            // 
            this.Disburse.Activities.Add(this.ExpenseDisbursedEvent);
            this.Disburse.Activities.Add(this.DisburseTimeoutEvent);
            this.Disburse.Activities.Add(this.CancelAtDisburseEvent);
            this.Disburse.Name = "Disburse";
            // 
            // Approve
            // 
            this.Approve.Activities.Add(this.ExpenseApprovedEvent);
            this.Approve.Activities.Add(this.ApprovalTimeoutEvent);
            this.Approve.Activities.Add(this.CancelAtApproveEvent);
            this.Approve.Name = "Approve";
            // 
            // Completed
            // 
            this.Completed.Name = "Completed";
            // 
            // Review
            // 
            this.Review.Activities.Add(this.ExpenseReviewedEvent);
            this.Review.Activities.Add(this.ReviewTimeoutEvent);
            this.Review.Activities.Add(this.CancelledAtReviewEvent);
            this.Review.Name = "Review";
            // 
            // Submit
            // 
            this.Submit.Activities.Add(this.ExpenseSubmittedEvent);
            this.Submit.Name = "Submit";
            // 
            // ExpenseStateMachine
            // 
            this.Activities.Add(this.Submit);
            this.Activities.Add(this.Review);
            this.Activities.Add(this.Completed);
            this.Activities.Add(this.Approve);
            this.Activities.Add(this.Disburse);
            this.CompletedStateName = "Completed";
            this.DynamicUpdateCondition = null;
            this.InitialStateName = "Submit";
            this.Name = "ExpenseStateMachine";
            this.CanModifyActivities = false;

        }

        #endregion

        private DelayActivity DisburseDuration;

        private SetStateActivity ReviewToApprove;

        private StateActivity Disburse;

        private EventDrivenActivity ExpenseDisbursedEvent;

        private EventDrivenActivity DisburseTimeoutEvent;

        private HandleExternalEventActivity ExpenseDisbursed;

        private SetStateActivity DisburseToComplete;

        private SetStateActivity FastTrackToDisburse;

        private HandleExternalEventActivity ExpenseCancelled;

        private EventDrivenActivity ExpenseReviewedEvent;

        private DelayActivity ReviewDuration;

        private SetStateActivity ApproveToDisburse;

        private EventDrivenActivity ApprovalTimeoutEvent;

        private DelayActivity ApprovalDuration;

        private EventDrivenActivity ExpenseSubmittedEvent;

        private SetStateActivity SubmitToReview;

        private HandleExternalEventActivity ExpenseSubmitted;

        private StateActivity Submit;

        private StateActivity Review;

        private StateActivity Completed;

        private HandleExternalEventActivity ExpenseApproved;

        private HandleExternalEventActivity ExpenseReviewed;

        private EventDrivenActivity CancelledAtReviewEvent;

        private EventDrivenActivity ExpenseApprovedEvent;

        private EventDrivenActivity ReviewTimeoutEvent;

        private FaultHandlersActivity faultHandlersActivity1;

        public static DependencyProperty ExpenseArgsProperty = DependencyProperty.Register("ExpenseArgs", typeof(ExpenseEventArgs), typeof(ExpenseStateMachine));

        public static DependencyProperty ReviewArgsProperty = DependencyProperty.Register("ReviewArgs", typeof(ReviewEventArgs), typeof(ExpenseStateMachine));
        
        private SetStateActivity CancelAtApproveToComplete;
        
        private CancelExpenseActivity CancelExpenseAtApprove;
        
        private HandleExternalEventActivity ExpenseAtApproveCancelled;
        
        private System.Workflow.Activities.EventDrivenActivity CancelAtApproveEvent;
        
        private System.Workflow.Activities.SetStateActivity CancelAtDisburseToComplete;
        
        private CancelExpenseActivity CancelExpenseAtDisburse;
        
        private HandleExternalEventActivity ExpenseAtDisburseCancelled;
        
        private System.Workflow.Activities.EventDrivenActivity CancelAtDisburseEvent;
        
        private System.Workflow.Activities.SetStateActivity ReviewToComplete;
        
        private System.Workflow.Activities.IfElseBranchActivity ReviewRejected;
        
        private System.Workflow.Activities.IfElseBranchActivity ReviewApproved;
        
        private System.Workflow.Activities.IfElseActivity EvaluateReviewOutcome;
        
        private ReviewExpenseActivity ReviewExpense;
        
        private System.Workflow.Activities.SetStateActivity CancelledAtReviewToComplete;
        
        private System.Workflow.Activities.SetStateActivity ApprovalExpiredToComplete;
        
        private System.Workflow.Activities.SetStateActivity DisburseExpiredToComplete;
        
        private System.Workflow.Activities.IfElseBranchActivity NonEscalatedMedical;
        
        private System.Workflow.Activities.IfElseBranchActivity EscalatedMedical;
        
        private System.Workflow.Activities.IfElseActivity EvaluateExpenseType;
        
        private ReviewExpenseActivity ReviewMedicalExpense;
        
        private System.Workflow.Activities.SetStateActivity ReviewMedicalToComplete;
        
        private System.Workflow.Activities.SetStateActivity ReviewMedicalToApprove;
        
        private System.Workflow.Activities.IfElseBranchActivity MedicalRejected;
        
        private System.Workflow.Activities.IfElseBranchActivity MedicalReviewed;
        
        private System.Workflow.Activities.IfElseActivity EvaluateReviewMedicalOutcome;
        
        private DisburseExpenseActivity DisburseExpense;
        
        private System.Workflow.Activities.SetStateActivity EscalateToApprove;
        
        private SubmitExpenseActivity SubmitExpense;
        
        private EscalateExpenseActivity EscalateExpense;
        
        private ApproveExpenseActivity AutoApproveExpense;
        
        private ApproveExpenseActivity ApproveExpense;
        
        private ExpireExpenseActivity ExpireUndisbursedExpense;
        
        private ExpireExpenseActivity ExpireUnapprovedExpense;
        
        private CancelExpenseActivity CancelExpense;
        
        private System.Workflow.Activities.IfElseBranchActivity FastTrackRejected;
        
        private System.Workflow.Activities.IfElseBranchActivity FastTrackApproved;
        
        private System.Workflow.Activities.IfElseActivity EvaluateFastTrackApprovalOutcome;
        
        private System.Workflow.Activities.SetStateActivity FastTrackToComplete;
        
        private System.Workflow.Activities.IfElseBranchActivity Rejected;
        
        private System.Workflow.Activities.IfElseBranchActivity Approved;
        
        private System.Workflow.Activities.IfElseActivity EvaluateApproveOutcome;
        
        private System.Workflow.Activities.SetStateActivity ApproveToComplete;
        
        private System.Workflow.Activities.IfElseBranchActivity WithinAuthority;
        
        private System.Workflow.Activities.IfElseBranchActivity NotWithinAuthority;
        
        private System.Workflow.Activities.IfElseActivity EvaluateAuthority;
        
        private System.Workflow.Activities.StateActivity Approve;
    }
}
