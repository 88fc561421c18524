/*
 * Makes the rejection call as a sequence with one child: IExpenseLocalService.RejectExpense
 * receives Review and Expense, and its return value replaces Expense. The approval, disbursement
 * and review activities each place an instance in their Rejected branch and bind its two
 * properties to their own, so the parent's values reach the service through this activity.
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
	public partial class RejectExpenseActivity : SequenceActivity
	{
		public RejectExpenseActivity()
		{
			InitializeComponent();
		}

		#region [Parameters]

		/// <summary>
		/// The parent activities bind to this field, RejectExpenseActivity.ExpenseProperty, by name
		/// in their InitializeComponent code, so renaming it breaks them.
		/// </summary>
		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Business.Entities.Expense), typeof(RejectExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		public Business.Entities.Expense Expense
		{
			get
			{
				return ((Business.Entities.Expense)(base.GetValue(RejectExpenseActivity.ExpenseProperty)));
			}
			set
			{
				base.SetValue(RejectExpenseActivity.ExpenseProperty, value);
			}
		}

		/// <summary>
		/// Filled from the parent's Review and passed to the service as the review parameter; the
		/// call does not reassign it.
		/// </summary>
		public static DependencyProperty ReviewProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Review", typeof(Business.Entities.ExpenseReview), typeof(RejectExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
		public Business.Entities.ExpenseReview Review
		{
			get
			{
				return ((Business.Entities.ExpenseReview)(base.GetValue(RejectExpenseActivity.ReviewProperty)));
			}
			set
			{
				base.SetValue(RejectExpenseActivity.ReviewProperty, value);
			}
		}

		#endregion
	}

}
