using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Activities
{
	partial class ReviewExpenseActivity
	{
		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
            this.CanModifyActivities = true;

            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding8 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding9 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.Activities.Rules.RuleSetReference ruleSetReference3 = new System.Workflow.Activities.Rules.RuleSetReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleConditionReference6 = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.RejectExpense = new ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity();
            this.ReviewExpense = new System.Workflow.Activities.CallExternalMethodActivity();
            this.AssignApprover = new System.Workflow.Activities.PolicyActivity();
            this.Rejected = new System.Workflow.Activities.IfElseBranchActivity();
            this.Approved = new System.Workflow.Activities.IfElseBranchActivity();
            this.EvaluateReviewerDecision = new System.Workflow.Activities.IfElseActivity();
            // 
            // activitybind28
            // 
            activitybind28.Name = "ReviewExpenseActivity";
            activitybind28.Path = "Expense";
            // 
            // RejectExpense
            // 
            this.RejectExpense.Name = "RejectExpense";
            // 
            // activitybind29
            // 
            activitybind29.Name = "ReviewExpenseActivity";
            activitybind29.Path = "Review";
            this.RejectExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.RejectExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity.ReviewProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            // 
            // ReviewExpense
            // 
            this.ReviewExpense.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ReviewExpense.MethodName = "ReviewExpense";
            this.ReviewExpense.Name = "ReviewExpense";
            // 
            // activitybind31
            // 
            activitybind31.Name = "ReviewExpenseActivity";
            activitybind31.Path = "Review";
            // 
            // workflowparameterbinding7
            // 
            workflowparameterbinding7.ParameterName = "review";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            // 
            // activitybind32
            // 
            activitybind32.Name = "ReviewExpenseActivity";
            activitybind32.Path = "Expense";
            // 
            // workflowparameterbinding8
            // 
            workflowparameterbinding8.ParameterName = "expense";
            workflowparameterbinding8.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            // 
            // activitybind33
            // 
            activitybind33.Name = "ReviewExpenseActivity";
            activitybind33.Path = "Expense";
            // 
            // workflowparameterbinding9
            // 
            workflowparameterbinding9.ParameterName = "(ReturnValue)";
            workflowparameterbinding9.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            // 
            // ReviewExpense
            // 
            this.ReviewExpense.ParameterBindings.Add(workflowparameterbinding7);
            this.ReviewExpense.ParameterBindings.Add(workflowparameterbinding8);
            this.ReviewExpense.ParameterBindings.Add(workflowparameterbinding9);
            // 
            // AssignApprover
            // 
            this.AssignApprover.Name = "AssignApprover";
            ruleSetReference3.RuleSetName = "AssignmentRules";
            this.AssignApprover.RuleSetReference = ruleSetReference3;
            // 
            // Rejected
            // 
            this.Rejected.Activities.Add(this.RejectExpense);
            this.Rejected.Name = "Rejected";
            // 
            // ruleConditionReference6
            // 
            this.Approved.Activities.Add(this.AssignApprover);
            this.Approved.Activities.Add(this.ReviewExpense);
            ruleConditionReference6.ConditionName = "IsReviewed";
            this.Approved.Condition = ruleConditionReference6;
            this.Approved.Name = "Approved";
            // 
            // EvaluateReviewerDecision
            // 
            this.EvaluateReviewerDecision.Activities.Add(this.Approved);
            this.EvaluateReviewerDecision.Activities.Add(this.Rejected);
            this.EvaluateReviewerDecision.Name = "EvaluateReviewerDecision";
            // 
            // ReviewExpenseActivity
            // 
            this.Activities.Add(this.EvaluateReviewerDecision);
            this.Name = "ReviewExpenseActivity";
            this.CanModifyActivities = false;

		}

		#endregion

		private RejectExpenseActivity RejectExpense;
		private IfElseBranchActivity Rejected;
		private IfElseBranchActivity Approved;
		private IfElseActivity EvaluateReviewerDecision;
		private CallExternalMethodActivity ReviewExpense;
		private PolicyActivity AssignApprover;
	}
}
