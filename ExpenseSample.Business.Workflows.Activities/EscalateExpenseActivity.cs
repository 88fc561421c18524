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
	public partial class EscalateExpenseActivity : System.Workflow.Activities.SequenceActivity
	{
		#region Parameters

		/// <summary>
		/// Written back from the return value of EscalateExpense once the call completes.
		/// </summary>
		public static DependencyProperty ExpenseProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Expense", typeof(Expense), typeof(EscalateExpenseActivity));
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
		/// AssignmentRules hands the expense to the next approver before the service's
		/// EscalateExpense call receives it.
		/// </summary>
		public EscalateExpenseActivity()
		{
			InitializeComponent();
		}
	}
}
