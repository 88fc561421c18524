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
	public partial class GetLatestExpenseActivity : SequenceActivity
	{
		/// <summary>
		/// Builds a single call to the service's GetExpense method with ExpenseID; the stored
		/// expense it returns is written into Expense.
		/// </summary>
		public GetLatestExpenseActivity()
		{
			InitializeComponent();
		}

		#region [Parameters]

		/// <summary>
		/// ID of the expense to read from the store.
		/// </summary>
		public static DependencyProperty ExpenseIDProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ExpenseID", typeof(System.Guid), typeof(GetLatestExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public System.Guid ExpenseID
		{
			get
			{
				return ((System.Guid)(base.GetValue(GetLatestExpenseActivity.ExpenseIDProperty)));
			}
			set
			{
				base.SetValue(GetLatestExpenseActivity.ExpenseIDProperty, value);
			}
		}

		/// <summary>
		/// Receives the stored expense.
		/// </summary>
		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Business.Entities.Expense), typeof(GetLatestExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public Business.Entities.Expense Expense
		{
			get
			{
				return ((Business.Entities.Expense)(base.GetValue(GetLatestExpenseActivity.ExpenseProperty)));
			}
			set
			{
				base.SetValue(GetLatestExpenseActivity.ExpenseProperty, value);
			}
		}

		#endregion
	}

}
