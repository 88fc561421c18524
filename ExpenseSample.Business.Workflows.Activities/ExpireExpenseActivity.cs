/*
 * Expires an expense in two fixed steps. The RemoveApprover rule set runs first; then
 * IExpenseLocalService.ExpireExpense is called with Expense, and its return value is written back
 * into Expense. There is no branch and no Review input, so both steps run on every execution.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using ExpenseSample.Business.Entities;
using ExpenseSample.Business.Workflows.Services;

namespace ExpenseSample.Business.Workflows.Activities
{
	[System.ComponentModel.Designer(typeof(CustomActivityDesigner), typeof(IDesigner))]
	public partial class ExpireExpenseActivity : System.Workflow.Activities.SequenceActivity
	{
		#region Parameters

		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Expense), typeof(ExpireExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
		[System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Expense Expense
		{
			get
			{
				return ((Expense)(base.GetValue(ExpenseProperty)));
			}
			set
			{
				base.SetValue(ExpenseProperty, value);
			}
		}

		#endregion

		/// <summary>
		/// Adds RemoveApprover before ExpireExpense; reversing that order would make the service
		/// call before the rules have run.
		/// </summary>
		public ExpireExpenseActivity()
		{
			InitializeComponent();
		}
	}
}
