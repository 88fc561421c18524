/*
 * Drives ExpenseComponent directly, with no workflow, through a claim's lifecycle and checks the
 * stored claim, its status log and its reviews. The static helpers NewClaim, NewReview and LogOf
 * are shared with the activity and service tests. Here the test sets AssignedTo itself before each
 * step, where the workflow activities choose the next assignee on their own.
 */
using System;
using System.Linq;
using ExpenseSample.Business.Components;
using ExpenseSample.Business.Entities;
using ExpenseSample.Data;
using Xunit;

namespace ExpenseSample.Tests
{
    public class ExpenseComponentTests
    {
        private readonly ExpenseComponent component = new ExpenseComponent();

        public ExpenseComponentTests()
        {
            TestDatabase.Create();
        }

        /// <summary>
        /// Leaves ExpenseID empty and AssignedTo unset. Submit supplies the ID, and callers that
        /// need an assignee set one or rely on the workflow.
        /// </summary>
        public static Expense NewClaim(double amount, ExpenseCategory category)
        {
            Expense expense = new Expense();
            expense.EmployeeID = "emp1";
            expense.Amount = amount;
            expense.Category = category;
            expense.Comments = "conference";
            return expense;
        }

        public static ExpenseReview NewReview(string reviewer, bool approved)
        {
            ExpenseReview review = new ExpenseReview();
            review.ReviewerID = reviewer;
            review.Approved = approved;
            review.Remarks = reviewer + (approved ? " agrees" : " refuses");
            return review;
        }

        /// <summary>
        /// Returns the status names in the order the log table gives them back, which is entry-date
        /// order.
        /// </summary>
        public static string[] LogOf(Guid expenseID)
        {
            return new ExpenseLogDataAccess().SelectByExpenseID(expenseID).Select(l => l.Status.ToString()).ToArray();
        }

        [Fact]
        public void ClaimMovesThroughReviewApprovalAndDisbursement()
        {
            Expense expense = NewClaim(1500, ExpenseCategory.Travel);
            expense.AssignedTo = "Manager";
            // Submit returns the stored claim, so the variable is replaced to pick up the new ID.
            expense = component.Submit(expense);
            Assert.NotEqual(Guid.Empty, expense.ExpenseID);
            Assert.Equal("Manager", new ExpenseDataAccess().SelectByID(expense.ExpenseID).AssignedTo);

            expense.AssignedTo = "Director";
            component.Review(expense, NewReview("Manager", true));
            expense.AssignedTo = "Finance";
            component.Approve(expense, NewReview("Director", true));
            Assert.Equal("Finance", component.GetExpenseByID(expense.ExpenseID).AssignedTo);
            component.Disburse(expense, NewReview("Finance", true));

            Expense stored = component.GetExpenseByID(expense.ExpenseID);
            Assert.Equal(ExpenseStatus.Disbursed, stored.Status);
            Assert.True(stored.IsCompleted);
            // The log holds one entry per step, in order, and there is one review per reviewing
            // step.
            Assert.Equal(new[] { "Submitted", "Reviewed", "Approved", "Disbursed" }, LogOf(expense.ExpenseID));
            Assert.Equal(new[] { "Manager", "Director", "Finance" },
                new ExpenseReviewDataAccess().SelectByExpenseID(expense.ExpenseID).Select(r => r.ReviewerID));
        }

        [Fact]
        public void EndingStepsCompleteTheClaimAndEscalationDoesNot()
        {
            Expense cancelled = component.Cancel(component.Submit(NewClaim(10, ExpenseCategory.Meals)));
            Expense rejected = component.Reject(component.Submit(NewClaim(10, ExpenseCategory.Meals)), NewReview("Manager", false));
            // Cancel and Reject end a claim, while Escalate keeps it open for a further decision.
            Expense escalated = component.Escalate(component.Submit(NewClaim(10, ExpenseCategory.Medical)));

            Assert.Equal(ExpenseStatus.Cancelled, component.GetExpenseByID(cancelled.ExpenseID).Status);
            Assert.True(component.GetExpenseByID(cancelled.ExpenseID).IsCompleted);
            Assert.Equal(ExpenseStatus.Rejected, component.GetExpenseByID(rejected.ExpenseID).Status);
            Assert.True(component.GetExpenseByID(rejected.ExpenseID).IsCompleted);
            Assert.False(new ExpenseReviewDataAccess().SelectByExpenseID(rejected.ExpenseID)[0].Approved);
            Assert.Equal(ExpenseStatus.Escalated, component.GetExpenseByID(escalated.ExpenseID).Status);
            Assert.False(component.GetExpenseByID(escalated.ExpenseID).IsCompleted);
        }

        [Fact]
        public void ExpireLeavesACompletedClaimUnchanged()
        {
            Expense open = component.Expire(component.Submit(NewClaim(10, ExpenseCategory.Meals)));
            Assert.Equal(ExpenseStatus.Expired, component.GetExpenseByID(open.ExpenseID).Status);
            // Expire marks the returned object completed as well as storing the Expired status.
            Assert.True(open.IsCompleted);

            Expense cancelled = component.Cancel(component.Submit(NewClaim(10, ExpenseCategory.Meals)));
            // Expiring a claim that is already completed returns it unchanged and writes neither a
            // new status nor a log entry.
            Assert.Equal(ExpenseStatus.Cancelled, component.Expire(cancelled).Status);
            Assert.Equal(ExpenseStatus.Cancelled, component.GetExpenseByID(cancelled.ExpenseID).Status);
            Assert.Equal(new[] { "Submitted", "Cancelled" }, LogOf(cancelled.ExpenseID));
        }
    }
}
