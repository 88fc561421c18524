/*
 * Defines the expense state machine: Submit, Review, Approve, Disburse, then Completed, driven by
 * external service events and 30-second timeouts. Its two parameters hold the event arguments that
 * activities bind to.
 */
using System.ComponentModel;
using System.Workflow.Activities;
using ExpenseSample.Business.Workflows.Services;

namespace ExpenseSample.Business.Workflows
{
    public sealed partial class ExpenseStateMachine : StateMachineWorkflowActivity
    {
        public ExpenseStateMachine()
        {
            // Builds the activity tree, whose bindings reach ExpenseArgs and ReviewArgs by path
            // string, so renaming either property breaks them.
            InitializeComponent();
        }

        [Category("Parameters")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public ExpenseEventArgs ExpenseArgs
        {
            get { return (ExpenseEventArgs)this.GetValue(ExpenseArgsProperty); }
            set { this.SetValue(ExpenseArgsProperty, value); }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Parameters")]
        public ReviewEventArgs ReviewArgs
        {
            get { return (ReviewEventArgs)this.GetValue(ReviewArgsProperty); }
            set { this.SetValue(ReviewArgsProperty, value); }
        }
    }
}
