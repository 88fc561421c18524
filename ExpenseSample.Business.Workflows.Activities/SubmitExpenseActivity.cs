/*
 * Submits an expense by running the AssignmentRules policy and then calling
 * IExpenseLocalService.SubmitExpense with Expense, binding the method's return value back into
 * Expense. The sequence has no branch and no Review input.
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
using ExpenseSample.Business.Workflows.Services;
using ExpenseSample.Business.Entities;

namespace ExpenseSample.Business.Workflows.Activities
{
	//this custom activity implements SequenceActivity
	[System.ComponentModel.Designer(typeof(CustomActivityDesigner), typeof(IDesigner))]
	public partial class SubmitExpenseActivity : SequenceActivity
	{
		public SubmitExpenseActivity()
		{
			InitializeComponent();
		}

		#region [Parameters]

		/// <summary>
		/// The registered name must stay "Expense": both the expense argument and the return-value
		/// binding use that path against the activity named SubmitExpenseActivity.
		/// </summary>
		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Expense), typeof(SubmitExpenseActivity));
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
	}

}
