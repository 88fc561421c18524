/*
 * Runs the reviewer decision as a composite activity. When the IsReviewed rule condition holds,
 * the AssignmentRules policy runs and then IExpenseLocalService.ReviewExpense is called; otherwise
 * the nested RejectExpenseActivity handles the expense. It mirrors the approval step except for
 * the condition name and the service method. Expense and Review are the state shared by both
 * branches.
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
	public partial class ReviewExpenseActivity : SequenceActivity
	{
		public ReviewExpenseActivity()
		{
			InitializeComponent();
		}

		#region [Parameters]

		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Expense), typeof(ReviewExpenseActivity));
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

		/// <summary>
		/// Passed to both the review call and the rejection call but not reassigned by them; only
		/// Expense receives a return value.
		/// </summary>
		public static DependencyProperty ReviewProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Review", typeof(ExpenseReview), typeof(ReviewExpenseActivity));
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
