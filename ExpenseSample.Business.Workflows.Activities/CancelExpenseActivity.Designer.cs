using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Activities
{
	partial class CancelExpenseActivity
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

            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding11 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding12 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            this.CancelExpense = new System.Workflow.Activities.CallExternalMethodActivity();
            // 
            // CancelExpense
            // 
            this.CancelExpense.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.CancelExpense.MethodName = "CancelExpense";
            this.CancelExpense.Name = "CancelExpense";
            // 
            // activitybind5
            // 
            activitybind5.Name = "CancelExpenseActivity";
            activitybind5.Path = "Expense";
            // 
            // workflowparameterbinding11
            // 
            workflowparameterbinding11.ParameterName = "expense";
            workflowparameterbinding11.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // activitybind6
            // 
            activitybind6.Name = "CancelExpenseActivity";
            activitybind6.Path = "Expense";
            // 
            // workflowparameterbinding12
            // 
            workflowparameterbinding12.ParameterName = "(ReturnValue)";
            workflowparameterbinding12.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // CancelExpense
            // 
            this.CancelExpense.ParameterBindings.Add(workflowparameterbinding11);
            this.CancelExpense.ParameterBindings.Add(workflowparameterbinding12);

            // 
            // CancelExpenseActivity
            // 
            this.Activities.Add(this.CancelExpense);
            this.Name = "CancelExpenseActivity";
            this.CanModifyActivities = false;

		}

		#endregion

		private CallExternalMethodActivity CancelExpense;
	}
}
