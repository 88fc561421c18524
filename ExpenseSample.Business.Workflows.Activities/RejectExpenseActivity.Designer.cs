using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Activities
{
	partial class RejectExpenseActivity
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

            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding11 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding12 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            this.RejectExpense = new System.Workflow.Activities.CallExternalMethodActivity();
            // 
            // RejectExpense
            // 
            this.RejectExpense.InterfaceType = typeof(ExpenseSample.Business.Workflows.Services.IExpenseLocalService);
            this.RejectExpense.MethodName = "RejectExpense";
            this.RejectExpense.Name = "RejectExpense";
            // 
            // activitybind3
            // 
            activitybind3.Name = "RejectExpenseActivity";
            activitybind3.Path = "Review";
            // 
            // workflowparameterbinding7
            // 
            workflowparameterbinding7.ParameterName = "review";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // activitybind5
            // 
            activitybind5.Name = "RejectExpenseActivity";
            activitybind5.Path = "Expense";
            // 
            // workflowparameterbinding11
            // 
            workflowparameterbinding11.ParameterName = "expense";
            workflowparameterbinding11.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // activitybind6
            // 
            activitybind6.Name = "RejectExpenseActivity";
            activitybind6.Path = "Expense";
            // 
            // workflowparameterbinding12
            // 
            workflowparameterbinding12.ParameterName = "(ReturnValue)";
            workflowparameterbinding12.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // RejectExpense
            // 
            this.RejectExpense.ParameterBindings.Add(workflowparameterbinding7);
            this.RejectExpense.ParameterBindings.Add(workflowparameterbinding11);
            this.RejectExpense.ParameterBindings.Add(workflowparameterbinding12);

            // 
            // RejectExpenseActivity
            // 
            this.Activities.Add(this.RejectExpense);
            this.Name = "RejectExpenseActivity";
            this.CanModifyActivities = false;

		}

		#endregion

		private CallExternalMethodActivity RejectExpense;
	}
}
