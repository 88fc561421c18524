using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Activities
{
	partial class DisburseExpenseActivity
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

            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding8 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding9 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.Activities.Rules.RuleConditionReference ruleConditionReference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.RejectExpense = new ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity();
            this.DisburseExpense = new System.Workflow.Activities.CallExternalMethodActivity();
            this.Rejected = new System.Workflow.Activities.IfElseBranchActivity();
            this.Approved = new System.Workflow.Activities.IfElseBranchActivity();
            this.EvaluateDisburseDecision = new System.Workflow.Activities.IfElseActivity();
            // 
            // activitybind15
            // 
            activitybind15.Name = "DisburseExpenseActivity";
            activitybind15.Path = "Expense";
            // 
            // RejectExpense
            // 
            this.RejectExpense.Name = "RejectExpense";
            // 
            // activitybind16
            // 
            activitybind16.Name = "DisburseExpenseActivity";
            activitybind16.Path = "Review";
            this.RejectExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity.ExpenseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.RejectExpense.SetBinding(ExpenseSample.Business.Workflows.Activities.RejectExpenseActivity.ReviewProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // DisburseExpense
            // 
            this.DisburseExpense.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.DisburseExpense.MethodName = "DisburseExpense";
            this.DisburseExpense.Name = "DisburseExpense";
            // 
            // activitybind18
            // 
            activitybind18.Name = "DisburseExpenseActivity";
            activitybind18.Path = "Review";
            // 
            // workflowparameterbinding7
            // 
            workflowparameterbinding7.ParameterName = "review";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // activitybind19
            // 
            activitybind19.Name = "DisburseExpenseActivity";
            activitybind19.Path = "Expense";
            // 
            // workflowparameterbinding8
            // 
            workflowparameterbinding8.ParameterName = "expense";
            workflowparameterbinding8.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // activitybind20
            // 
            activitybind20.Name = "DisburseExpenseActivity";
            activitybind20.Path = "Expense";
            // 
            // workflowparameterbinding9
            // 
            workflowparameterbinding9.ParameterName = "(ReturnValue)";
            workflowparameterbinding9.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // DisburseExpense
            // 
            this.DisburseExpense.ParameterBindings.Add(workflowparameterbinding7);
            this.DisburseExpense.ParameterBindings.Add(workflowparameterbinding8);
            this.DisburseExpense.ParameterBindings.Add(workflowparameterbinding9);
            // 
            // Rejected
            // 
            this.Rejected.Activities.Add(this.RejectExpense);
            this.Rejected.Name = "Rejected";
            // 
            // ruleConditionReference4
            // 
            this.Approved.Activities.Add(this.DisburseExpense);
            ruleConditionReference4.ConditionName = "IsApproved";
            this.Approved.Condition = ruleConditionReference4;
            this.Approved.Name = "Approved";
            // 
            // EvaluateDisburseDecision
            // 
            this.EvaluateDisburseDecision.Activities.Add(this.Approved);
            this.EvaluateDisburseDecision.Activities.Add(this.Rejected);
            this.EvaluateDisburseDecision.Name = "EvaluateDisburseDecision";
            // 
            // DisburseExpenseActivity
            // 
            this.Activities.Add(this.EvaluateDisburseDecision);
            this.Name = "DisburseExpenseActivity";
            this.CanModifyActivities = false;

		}

		#endregion

		private RejectExpenseActivity RejectExpense;
		private CallExternalMethodActivity DisburseExpense;
		private IfElseBranchActivity Rejected;
		private IfElseBranchActivity Approved;
		private IfElseActivity EvaluateDisburseDecision;
	}
}
