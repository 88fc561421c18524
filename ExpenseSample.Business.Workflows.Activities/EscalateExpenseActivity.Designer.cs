using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Activities
{
	partial class EscalateExpenseActivity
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
			this.EscalateExpense = new System.Workflow.Activities.CallExternalMethodActivity();
			this.AssignApprover = new System.Workflow.Activities.PolicyActivity();
			// 
			// EscalateExpense
			// 
			this.EscalateExpense.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
			this.EscalateExpense.MethodName = "EscalateExpense";
			this.EscalateExpense.Name = "EscalateExpense";
			// 
			// activitybind1
			// 
			activitybind1.Name = "EscalateExpenseActivity";
			activitybind1.Path = "Expense";
			// 
			// workflowparameterbinding1
			// 
			workflowparameterbinding1.ParameterName = "expense";
			workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			// 
			// activitybind2
			// 
			activitybind2.Name = "EscalateExpenseActivity";
			activitybind2.Path = "Expense";
			// 
			// workflowparameterbinding2
			// 
			workflowparameterbinding2.ParameterName = "(ReturnValue)";
			workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			// 
			// EscalateExpense
			// 
			this.EscalateExpense.ParameterBindings.Add(workflowparameterbinding1);
			this.EscalateExpense.ParameterBindings.Add(workflowparameterbinding2);
			// 
			// AssignApprover
			// 
			this.AssignApprover.Name = "AssignApprover";
			ruleSetReference1.RuleSetName = "AssignmentRules";
			this.AssignApprover.RuleSetReference = ruleSetReference1;
			        // 
            // EscalateExpenseActivity
            // 
            this.Activities.Add(this.AssignApprover);
            this.Activities.Add(this.EscalateExpense);
			this.Name = "EscalateExpenseActivity";
			this.CanModifyActivities = false;

		}

        #endregion

        private PolicyActivity AssignApprover;
        private CallExternalMethodActivity EscalateExpense;
    }
}
