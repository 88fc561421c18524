using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Activities
{
	partial class ApproveExpenseActivity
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
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding8 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding9 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.Activities.Rules.RuleSetReference ruleSetReference2 = new System.Workflow.Activities.Rules.RuleSetReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleConditionReference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.RejectExpense = new ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity();
            this.ApproveExpense = new System.Workflow.Activities.CallExternalMethodActivity();
            this.AssignApprover = new System.Workflow.Activities.PolicyActivity();
            this.Rejected = new System.Workflow.Activities.IfElseBranchActivity();
            this.Approved = new System.Workflow.Activities.IfElseBranchActivity();
            this.EvaluateApproverDecision = new System.Workflow.Activities.IfElseActivity();
            // 
            // activitybind13
            // 
            activitybind13.Name = "ApproveExpenseActivity";
            activitybind13.Path = "Expense";
            // 
            // RejectExpense
            // 
            this.RejectExpense.Name = "RejectExpense";
            // 
            // activitybind17
            // 
            activitybind17.Name = "ApproveExpenseActivity";
            activitybind17.Path = "Review";
            this.RejectExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.RejectExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity.ReviewProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // ApproveExpense
            // 
            this.ApproveExpense.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.ApproveExpense.MethodName = "ApproveExpense";
            this.ApproveExpense.Name = "ApproveExpense";
            // 
            // activitybind19
            // 
            activitybind19.Name = "ApproveExpenseActivity";
            activitybind19.Path = "Review";
            // 
            // workflowparameterbinding7
            // 
            workflowparameterbinding7.ParameterName = "review";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // activitybind20
            // 
            activitybind20.Name = "ApproveExpenseActivity";
            activitybind20.Path = "Expense";
            // 
            // workflowparameterbinding8
            // 
            workflowparameterbinding8.ParameterName = "expense";
            workflowparameterbinding8.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // activitybind21
            // 
            activitybind21.Name = "ApproveExpenseActivity";
            activitybind21.Path = "Expense";
            // 
            // workflowparameterbinding9
            // 
            workflowparameterbinding9.ParameterName = "(ReturnValue)";
            workflowparameterbinding9.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // ApproveExpense
            // 
            this.ApproveExpense.ParameterBindings.Add(workflowparameterbinding7);
            this.ApproveExpense.ParameterBindings.Add(workflowparameterbinding8);
            this.ApproveExpense.ParameterBindings.Add(workflowparameterbinding9);
            // 
            // AssignApprover
            // 
            this.AssignApprover.Name = "AssignApprover";
            ruleSetReference2.RuleSetName = "AssignmentRules";
            this.AssignApprover.RuleSetReference = ruleSetReference2;
            // 
            // Rejected
            // 
            this.Rejected.Activities.Add(this.RejectExpense);
            this.Rejected.Name = "Rejected";
            // 
            // ruleConditionReference4
            // 
            this.Approved.Activities.Add(this.AssignApprover);
            this.Approved.Activities.Add(this.ApproveExpense);
            ruleConditionReference4.ConditionName = "IsApproved";
            this.Approved.Condition = ruleConditionReference4;
            this.Approved.Name = "Approved";
            // 
            // EvaluateApproverDecision
            // 
            this.EvaluateApproverDecision.Activities.Add(this.Approved);
            this.EvaluateApproverDecision.Activities.Add(this.Rejected);
            this.EvaluateApproverDecision.Name = "EvaluateApproverDecision";
            // 
            // ApproveExpenseActivity
            // 
            this.Activities.Add(this.EvaluateApproverDecision);
            this.Name = "ApproveExpenseActivity";
            this.CanModifyActivities = false;

		}

		#endregion

		private RejectExpenseActivity RejectExpense;
		private IfElseBranchActivity Rejected;
		private IfElseBranchActivity Approved;
		private IfElseActivity EvaluateApproverDecision;
		private CallExternalMethodActivity ApproveExpense;
		private PolicyActivity AssignApprover;
	}
}
