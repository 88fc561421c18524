/*
 * Exercises the data access classes directly on a fresh database. The tests cover creating a claim
 * and reading it back, the narrow status update, and the list queries with their filters and
 * ordering. They also check that the log and review tables read back in date order and are emptied
 * by Purge along with the claims. Each test seeds its own rows and asserts both the selected IDs
 * and their order.
 */
using System;
using System.Linq;
using ExpenseSample.Business.Entities;
using ExpenseSample.Data;
using Xunit;

namespace ExpenseSample.Tests
{
    public class DataAccessTests
    {
        public DataAccessTests()
        {
            TestDatabase.Create();
        }

        /// <summary>
        /// Fills every column, including IsCompleted set to true, so tests can see which fields
        /// Create and UpdateStatus actually write.
        /// </summary>
        private static Expense NewExpense(string employee, DateTime submitted)
        {
            Expense expense = new Expense();
            expense.ExpenseID = Guid.NewGuid();
            expense.EmployeeID = employee;
            expense.Amount = 125.5;
            expense.Category = ExpenseCategory.Meals;
            expense.DateSubmitted = submitted;
            // The apostrophe checks that a quote character survives the round trip through
            // storage.
            expense.Comments = "team's lunch";
            expense.Status = ExpenseStatus.Submitted;
            expense.AssignedTo = "Manager";
            expense.IsCompleted = true;
            expense.LastModified = submitted;
            return expense;
        }

        [Fact]
        public void CreateStoresEveryColumnAsAnOpenClaim()
        {
            Expense expense = NewExpense("emp1", new DateTime(2026, 1, 2, 3, 4, 5));
            new ExpenseDataAccess().Create(expense);

            Expense stored = new ExpenseDataAccess().SelectByID(expense.ExpenseID);
            Assert.Equal("emp1", stored.EmployeeID);
            Assert.Equal(125.5, stored.Amount);
            Assert.Equal(ExpenseCategory.Meals, stored.Category);
            Assert.Equal(expense.DateSubmitted, stored.DateSubmitted);
            Assert.Equal("team's lunch", stored.Comments);
            Assert.Equal(ExpenseStatus.Submitted, stored.Status);
            Assert.Equal("Manager", stored.AssignedTo);
            // NewExpense set IsCompleted to true, yet the stored claim is open, so Create writes
            // every claim as not completed.
            Assert.False(stored.IsCompleted);
            // An unknown ID yields null rather than an exception.
            Assert.Null(new ExpenseDataAccess().SelectByID(Guid.NewGuid()));
        }

        [Fact]
        public void UpdateStatusChangesOnlyStatusAssigneeAndCompletion()
        {
            Expense expense = NewExpense("emp1", DateTime.Now);
            new ExpenseDataAccess().Create(expense);
            expense.Status = ExpenseStatus.Disbursed;
            expense.AssignedTo = null;
            expense.IsCompleted = true;
            // Amount is changed only in memory, to show that UpdateStatus leaves it alone; the
            // stored value stays 125.5.
            expense.Amount = 1;
            new ExpenseDataAccess().UpdateStatus(expense);

            Expense stored = new ExpenseDataAccess().SelectByID(expense.ExpenseID);
            Assert.Equal(ExpenseStatus.Disbursed, stored.Status);
            Assert.Null(stored.AssignedTo);
            Assert.True(stored.IsCompleted);
            Assert.Equal(125.5, stored.Amount);
        }

        [Fact]
        public void ListsSelectByStatusEmployeeAndApprover()
        {
            ExpenseDataAccess data = new ExpenseDataAccess();
            Expense older = NewExpense("emp1", new DateTime(2026, 1, 1));
            Expense newer = NewExpense("emp1", new DateTime(2026, 2, 1));
            Expense other = NewExpense("emp2", new DateTime(2026, 3, 1));
            data.Create(older);
            data.Create(newer);
            data.Create(other);
            // After these updates, older is open and assigned to Manager. Newer is still assigned
            // to Manager but completed, and other is approved and assigned to Finance.
            other.Status = ExpenseStatus.Approved;
            other.AssignedTo = "Finance";
            data.UpdateStatus(other);
            newer.IsCompleted = true;
            data.UpdateStatus(newer);

            // Employee lists include completed claims and put the latest submission first, so
            // newer comes before older.
            Assert.Equal(new[] { newer.ExpenseID, older.ExpenseID }, data.SelectForEmployee("emp1").Select(e => e.ExpenseID));
            // Only older qualifies: newer has the same assignee but is completed, and other is
            // assigned to Finance.
            Assert.Equal(new[] { older.ExpenseID }, data.SelectForApproval("Manager").Select(e => e.ExpenseID));
            // Of the three claims, only other holds either of the listed statuses.
            Assert.Equal(new[] { other.ExpenseID }, data.SelectByStatus(ExpenseStatus.Approved, ExpenseStatus.Rejected).Select(e => e.ExpenseID));
            // With no statuses given, every claim is returned, again latest submission first.
            Assert.Equal(new[] { other.ExpenseID, newer.ExpenseID, older.ExpenseID }, data.SelectByStatus().Select(e => e.ExpenseID));
        }

        [Fact]
        public void LogsAndReviewsReadBackInDateOrderAndPurgeRemovesThem()
        {
            Expense expense = NewExpense("emp1", DateTime.Now);
            new ExpenseDataAccess().Create(expense);
            // Rows for day 2 are inserted before day 1, so reading them back in the expected order
            // shows the query sorts by date rather than by insertion order.
            foreach (int day in new[] { 2, 1 })
            {
                ExpenseLog log = new ExpenseLog();
                log.LogID = Guid.NewGuid();
                log.ExpenseID = expense.ExpenseID;
                log.Status = (ExpenseStatus)day;
                log.EntryDate = new DateTime(2026, 1, day);
                new ExpenseLogDataAccess().Create(log);

                ExpenseReview review = new ExpenseReview();
                review.ReviewID = Guid.NewGuid();
                review.ExpenseID = expense.ExpenseID;
                review.ReviewerID = "Manager";
                review.Remarks = "day " + day;
                // Only the day 1 review is approved, which the check on the first review read back
                // relies on.
                review.Approved = day == 1;
                review.DateApproved = new DateTime(2026, 1, day);
                new ExpenseReviewDataAccess().Create(review);
            }

            Assert.Equal(new[] { "Reviewed", "Approved" },
                new ExpenseLogDataAccess().SelectByExpenseID(expense.ExpenseID).Select(l => l.Status.ToString()));
            Assert.Equal(new[] { "day 1", "day 2" },
                new ExpenseReviewDataAccess().SelectByExpenseID(expense.ExpenseID).Select(r => r.Remarks));
            Assert.True(new ExpenseReviewDataAccess().SelectByExpenseID(expense.ExpenseID)[0].Approved);

            // Purge removes the claims, and the checks that follow show their logs and reviews are
            // removed too.
            new ExpenseDataAccess().Purge();
            Assert.Empty(new ExpenseDataAccess().SelectByStatus());
            Assert.Empty(new ExpenseLogDataAccess().SelectByExpenseID(expense.ExpenseID));
            Assert.Empty(new ExpenseReviewDataAccess().SelectByExpenseID(expense.ExpenseID));
        }
    }
}
