/*
 * Wraps the approval step as a composite workflow activity. InitializeComponent builds an IfElse
 * with two branches. The Approved branch runs when the IsApproved rule condition holds: it applies
 * the AssignmentRules policy and then calls IExpenseLocalService.ApproveExpense. The Rejected
 * branch has no condition, so it runs otherwise and hands the work to a RejectExpenseActivity.
 * Expense and Review are the shared state: both branches read them through bindings that name this
 * activity, and the service's return value is bound back into Expense.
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
	public partial class ApproveExpenseActivity : SequenceActivity
	{
		public ApproveExpenseActivity()
		{
			// Builds the child tree while CanModifyActivities is true, and sets Name to the string
			// the bindings use to find this activity.
			InitializeComponent();
		}

		#region [Parameters]

		/// <summary>
		/// The registered name "Expense" must match the binding paths in InitializeComponent, or
		/// the parameters cannot resolve.
		/// </summary>
		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Business.Entities.Expense), typeof(ApproveExpenseActivity));
        [System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Business.Entities.Expense Expense
		{
			get
			{
				return ((Business.Entities.Expense)(base.GetValue(ApproveExpenseActivity.ExpenseProperty)));
			}
			set
			{
				base.SetValue(ApproveExpenseActivity.ExpenseProperty, value);
			}
		}

		public static DependencyProperty ReviewProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Review", typeof(Business.Entities.ExpenseReview), typeof(ApproveExpenseActivity));
		[System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Business.Entities.ExpenseReview Review
		{
			get
			{
				return ((Business.Entities.ExpenseReview)(base.GetValue(ApproveExpenseActivity.ReviewProperty)));
			}
			set
			{
				base.SetValue(ApproveExpenseActivity.ReviewProperty, value);
			}
		}

		#endregion
	}

}
