/*
 * Runs the disbursement decision as a composite activity. Its single IfElse calls
 * IExpenseLocalService.DisburseExpense when the IsApproved rule condition holds; otherwise it
 * falls to a RejectExpenseActivity bound to the same Expense and Review. Unlike the approval step,
 * no approver-assignment policy runs before the call. The service's return value replaces Expense,
 * so later readers of this property see the returned object.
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
	public partial class DisburseExpenseActivity : SequenceActivity
	{
		public DisburseExpenseActivity()
		{
			InitializeComponent();
		}

		#region [Parameters]

		/// <summary>
		/// Stored as a dependency property so the ActivityBind entries with path "Expense" can read
		/// and write it while the workflow runs.
		/// </summary>
		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Expense), typeof(DisburseExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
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

		public static DependencyProperty ReviewProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Review", typeof(ExpenseReview), typeof(DisburseExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ExpenseReview Review
		{
			get
			{
				return ((ExpenseReview)(base.GetValue(ReviewProperty)));
			}
			set
			{
				base.SetValue(ReviewProperty, value);
			}
		}

		#endregion
	}

}
