/*
 * Records each step in the life of an expense claim. Submit creates the stored row. Cancel,
 * Expire, Escalate, Review, Approve, Reject and Disburse go through ChangeStatus, which sets the
 * new state, passes the claim to UpdateStatus and then appends a log entry. Review, Approve,
 * Reject and Disburse first store the review that comes with the claim. Each call makes its own
 * data-access object, so calls share nothing but the Expense passed in, which is changed in place
 * and returned.
 */
using System;
using ExpenseSample.Business.Entities;
using ExpenseSample.Data;

namespace ExpenseSample.Business.Components
{
    /// <summary>
    /// Business component for expense claims: each step sets the claim's status, stores it and
    /// writes one entry to its status log.
    /// </summary>
    public class ExpenseComponent
    {
        #region Steps

        /// <summary>
        /// Stores a new claim; a claim without an ID gets a new one.
        /// </summary>
        public Expense Submit(Expense expense)
        {
            // Guid.Empty is the value of an unset Guid, so a claim built without an ID gets a
            // fresh one here; an ID from the caller is kept.
            if (expense.ExpenseID == Guid.Empty)
                expense.ExpenseID = Guid.NewGuid();
            expense.DateSubmitted = DateTime.Now;
            // SetStatus runs before Create, so the stored row already holds Submitted, IsCompleted
            // false and LastModified.
            SetStatus(expense, ExpenseStatus.Submitted, false);
            new ExpenseDataAccess().Create(expense);
            // Log runs after Create, so if Create throws, no log entry is written.
            return Log(expense);
        }

        public Expense Cancel(Expense expense)
        {
            // Cancel, Expire, Reject and Disburse pass true and close the claim; Escalate, Review
            // and Approve keep it open.
            return ChangeStatus(expense, ExpenseStatus.Cancelled, true);
        }

        /// <summary>
        /// A claim that is already completed is returned unchanged.
        /// </summary>
        public Expense Expire(Expense expense)
        {
            // Without this check, expiring a claim already closed by Cancel, Reject, Disburse or
            // an earlier Expire would overwrite its final status and add another log entry.
            if (expense.IsCompleted)
                return expense;
            return ChangeStatus(expense, ExpenseStatus.Expired, true);
        }

        public Expense Escalate(Expense expense)
        {
            return ChangeStatus(expense, ExpenseStatus.Escalated, false);
        }

        public Expense Review(Expense expense, ExpenseReview review)
        {
            // The review is stored before the status change, so if the review insert throws, the
            // claim's status stays as it was.
            StoreReview(expense, review);
            return ChangeStatus(expense, ExpenseStatus.Reviewed, false);
        }

        public Expense Approve(Expense expense, ExpenseReview review)
        {
            StoreReview(expense, review);
            return ChangeStatus(expense, ExpenseStatus.Approved, false);
        }

        public Expense Reject(Expense expense, ExpenseReview review)
        {
            StoreReview(expense, review);
            return ChangeStatus(expense, ExpenseStatus.Rejected, true);
        }

        public Expense Disburse(Expense expense, ExpenseReview review)
        {
            StoreReview(expense, review);
            return ChangeStatus(expense, ExpenseStatus.Disbursed, true);
        }

        public Expense GetExpenseByID(Guid expenseID)
        {
            return new ExpenseDataAccess().SelectByID(expenseID);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The in-memory claim is updated first, so UpdateStatus and Log both see the new status.
        /// </summary>
        private Expense ChangeStatus(Expense expense, ExpenseStatus status, bool isCompleted)
        {
            SetStatus(expense, status, isCompleted);
            new ExpenseDataAccess().UpdateStatus(expense);
            return Log(expense);
        }

        private void SetStatus(Expense expense, ExpenseStatus status, bool isCompleted)
        {
            expense.Status = status;
            expense.IsCompleted = isCompleted;
            // DateTime.Now is local time and is read separately here, in Log and in StoreReview,
            // so these timestamps can differ slightly.
            expense.LastModified = DateTime.Now;
        }

        private Expense Log(Expense expense)
        {
            ExpenseLog log = new ExpenseLog();
            // A fresh LogID on each call means a repeated status gets its own entry.
            log.LogID = Guid.NewGuid();
            log.ExpenseID = expense.ExpenseID;
            log.Status = expense.Status;
            log.EntryDate = DateTime.Now;
            new ExpenseLogDataAccess().Create(log);
            return expense;
        }

        private void StoreReview(Expense expense, ExpenseReview review)
        {
            if (review.ReviewID == Guid.Empty)
                review.ReviewID = Guid.NewGuid();
            // This overwrites any ExpenseID the caller set. DateApproved is stamped for every step
            // that stores a review, not only for Approve.
            review.ExpenseID = expense.ExpenseID;
            review.DateApproved = DateTime.Now;
            new ExpenseReviewDataAccess().Create(review);
        }

        #endregion
    }
}
