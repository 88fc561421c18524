/*
 * Wraps an expense as event data for a workflow instance, routed by the expense's ExpenseID.
 */
using System;
using System.Workflow.Activities;
using ExpenseSample.Business.Entities;

namespace ExpenseSample.Business.Workflows.Interfaces
{
    [Serializable]
    public class ExpenseEventArgs : ExternalDataEventArgs
    {
        #region Properties and Fields
    
        private Expense expense = new Expense();
        public Expense Expense
        {
            get { return expense; }
            set { expense = value; }
        }

        #endregion

        #region Constructors

        public ExpenseEventArgs(Expense expense)
            : base(expense.ExpenseID)
        {
            this.expense = expense;
            // Makes the workflow runtime deliver the event only once the target instance is idle.
            WaitForIdle = true;
        }

        #endregion
    }
}
