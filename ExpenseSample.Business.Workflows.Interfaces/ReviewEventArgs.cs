/*
 * Event data for review steps that pairs an expense with its review and routes the event to the
 * workflow instance identified by the expense's ID.
 */
using System;
using System.Workflow.Activities;
using ExpenseSample.Business.Entities;

namespace ExpenseSample.Business.Workflows.Interfaces
{
    [Serializable]
    public class ReviewEventArgs : ExternalDataEventArgs
    {
        #region Properties and Fields
    
        private Expense expense = new Expense();
        public Expense Expense
        {
            get { return expense; }
            set { expense = value; }
        }

        private ExpenseReview review = new ExpenseReview();
        public ExpenseReview Review
        {
            get { return review; }
            set { review = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The expense must not be null, since the base call reads its ExpenseID before the body
        /// runs, and the review is stored as given.
        /// </summary>
        public ReviewEventArgs(Expense expense, ExpenseReview review)
            : base(expense.ExpenseID)
        {
            this.expense = expense;
            this.review = review;
            WaitForIdle = true;
        }

        #endregion
    }
}
