using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Activities
{
	partial class ExpireExpenseActivity
	{
		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
			System.Workflow.Activities.Rules.RuleSetReference ruleSetReference1 = new System.Workflow.Activities.Rules.RuleSetReference();
			this.ExpireExpense = new System.Workflow.Activities.CallExternalMethodActivity();
			this.RemoveApprover = new System.Workflow.Activities.PolicyActivity();
			// 
			// ExpireExpense
			// 
			this.ExpireExpense.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
			this.ExpireExpense.MethodName = "ExpireExpense";
			this.ExpireExpense.Name = "ExpireExpense";
			// 
			// activitybind1
			// 
			activitybind1.Name = "ExpireExpenseActivity";
			activitybind1.Path = "Expense";
			// 
			// workflowparameterbinding1
			// 
			workflowparameterbinding1.ParameterName = "expense";
			workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			// 
			// activitybind2
			// 
			activitybind2.Name = "ExpireExpenseActivity";
			activitybind2.Path = "Expense";
			// 
			// workflowparameterbinding2
			// 
			workflowparameterbinding2.ParameterName = "(ReturnValue)";
			workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			// 
			// ExpireExpense
			// 
			this.ExpireExpense.ParameterBindings.Add(workflowparameterbinding1);
			this.ExpireExpense.ParameterBindings.Add(workflowparameterbinding2);
			// 
			// RemoveApprover
			// 
			this.RemoveApprover.Name = "RemoveApprover";
			ruleSetReference1.RuleSetName = "RemoveApprover";
			this.RemoveApprover.RuleSetReference = ruleSetReference1;
			        // 
            // ExpireExpenseActivity
            // 
            this.Activities.Add(this.RemoveApprover);
            this.Activities.Add(this.ExpireExpense);
			this.Name = "ExpireExpenseActivity";
			this.CanModifyActivities = false;

		}

        #endregion

        private PolicyActivity RemoveApprover;
        private CallExternalMethodActivity ExpireExpense;
    }
}
