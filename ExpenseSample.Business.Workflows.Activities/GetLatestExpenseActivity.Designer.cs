using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Activities
{
	partial class GetLatestExpenseActivity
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
            this.GetExpense = new System.Workflow.Activities.CallExternalMethodActivity();
            // 
            // GetExpense
            // 
            this.GetExpense.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.GetExpense.MethodName = "GetExpense";
            this.GetExpense.Name = "GetExpense";
            // 
            // activitybind5
            // 
            activitybind5.Name = "GetLatestExpenseActivity";
            activitybind5.Path = "ExpenseID";
            // 
            // workflowparameterbinding11
            // 
            workflowparameterbinding11.ParameterName = "expenseID";
            workflowparameterbinding11.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // activitybind6
            // 
            activitybind6.Name = "GetLatestExpenseActivity";
            activitybind6.Path = "Expense";
            // 
            // workflowparameterbinding12
            // 
            workflowparameterbinding12.ParameterName = "(ReturnValue)";
            workflowparameterbinding12.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // GetExpense
            // 
            this.GetExpense.ParameterBindings.Add(workflowparameterbinding11);
            this.GetExpense.ParameterBindings.Add(workflowparameterbinding12);

            // 
            // GetLatestExpenseActivity
            // 
            this.Activities.Add(this.GetExpense);
            this.Name = "GetLatestExpenseActivity";
            this.CanModifyActivities = false;

		}

		#endregion

		private CallExternalMethodActivity GetExpense;
	}
}
