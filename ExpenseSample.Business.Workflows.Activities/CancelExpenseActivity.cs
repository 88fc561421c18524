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
	public partial class CancelExpenseActivity : SequenceActivity
	{
		/// <summary>
		/// Builds a single call to the service's CancelExpense method. The Expense parameter feeds
		/// its argument, and the call's return value is written back into Expense.
		/// </summary>
		public CancelExpenseActivity()
		{
			InitializeComponent();
		}

		#region [Parameters]

		/// <summary>
		/// The workflows bind the expense to cancel into this property.
		/// </summary>
		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Business.Entities.Expense), typeof(CancelExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public Business.Entities.Expense Expense
		{
			get
			{
				return ((Business.Entities.Expense)(base.GetValue(CancelExpenseActivity.ExpenseProperty)));
			}
			set
			{
				base.SetValue(CancelExpenseActivity.ExpenseProperty, value);
			}
		}

		#endregion
	}

}
