/*
 * Runs each expense workflow activity on its own through TestRuntime against a freshly created
 * database, then reads the claim back from storage to check the status and assignee each activity
 * wrote. The Submitted helper stores a claim through ExpenseComponent.Submit, so later steps can
 * start from the submitted state without running the submit activity. Every run must end with no
 * exception recorded in the local service's execution result. The last test breaks the database on
 * purpose to check how a failure and its rollback request surface.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ExpenseSample.Business.Components;
using ExpenseSample.Business.Entities;
using ExpenseSample.Business.Workflows.Activities;
using ExpenseSample.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace ExpenseSample.Tests
{
    /// <summary>
    /// Each activity run as a workflow of its own by the runtime, on a stored claim.
    /// </summary>
    public class ActivityTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new test class instance for each test, so each test gets its own runtime,
        /// which Dispose tears down.
        /// </summary>
        private readonly TestRuntime runtime = new TestRuntime();

        public ActivityTests()
        {
            // Recreating the database before every test keeps claims made by one test out of
            // another test's queries.
            TestDatabase.Create();
        }

        public void Dispose()
        {
            runtime.Dispose();
        }

        /// <summary>
        /// Reads a new copy by ID on each call, so assertions see what was persisted rather than
        /// the in-memory object the activity changed.
        /// </summary>
        private static Expense Stored(Expense expense)
        {
            return new ExpenseDataAccess().SelectByID(expense.ExpenseID);
        }

        private static Expense Submitted(double amount)
        {
            Expense expense = ExpenseComponentTests.NewClaim(amount, ExpenseCategory.Travel);
            expense.AssignedTo = "Manager";
            return new ExpenseComponent().Submit(expense);
        }

        private void Run(Type activity, Expense expense, ExpenseReview review)
        {
            // Activities that need no review get only the Expense parameter; a Review entry is
            // added only when one is passed.
            Dictionary<string, object> parameters = new Dictionary<string, object> { { "Expense", expense } };
            if (review != null)
                parameters.Add("Review", review);
            runtime.Run(activity, parameters);
            // Run throws only when the workflow terminates, so this also catches an error the
            // activity reported through the local service while the workflow still completed.
            Assert.Null(runtime.LocalService.ExecutionResult.Exception);
        }

        [Fact]
        public void SubmitAssignsTheManagerBeforeStoring()
        {
            Expense expense = ExpenseComponentTests.NewClaim(300, ExpenseCategory.Meals);
            // NewClaim leaves AssignedTo unset, so the Manager seen afterwards must come from the
            // submit activity.
            Run(typeof(SubmitExpenseActivity), expense, null);

            Assert.Equal("Manager", Stored(expense).AssignedTo);
            Assert.Equal(ExpenseStatus.Submitted, Stored(expense).Status);
            // Assert.Same checks that the local service reports the very object passed in, not an
            // equal copy.
            Assert.Same(expense, runtime.LocalService.ExecutionResult.Expense);
        }

        [Fact]
        public void ApprovingReviewsHandTheClaimToTheNextApprover()
        {
            Expense expense = Submitted(1500);
            // At 1500 the claim passes Manager, Director and Finance in turn. Each approving step
            // hands it to the next reviewer, and disbursement completes it with three stored
            // reviews.
            Run(typeof(ReviewExpenseActivity), expense, ExpenseComponentTests.NewReview("Manager", true));
            Assert.Equal("Director", Stored(expense).AssignedTo);
            Assert.Equal(ExpenseStatus.Reviewed, Stored(expense).Status);

            Run(typeof(ApproveExpenseActivity), expense, ExpenseComponentTests.NewReview("Director", true));
            Assert.Equal("Finance", Stored(expense).AssignedTo);
            Assert.Equal(ExpenseStatus.Approved, Stored(expense).Status);

            Run(typeof(DisburseExpenseActivity), expense, ExpenseComponentTests.NewReview("Finance", true));
            Assert.Equal(ExpenseStatus.Disbursed, Stored(expense).Status);
            Assert.True(Stored(expense).IsCompleted);
            Assert.Equal(3, new ExpenseReviewDataAccess().SelectByExpenseID(expense.ExpenseID).Count);
        }

        [Fact]
        public void RefusingReviewRejectsTheClaimAndKeepsTheAssignee()
        {
            Expense expense = Submitted(200);
            // A refusal through the approve activity rejects the claim rather than moving the
            // assignee on.
            Run(typeof(ApproveExpenseActivity), expense, ExpenseComponentTests.NewReview("Manager", false));

            Assert.Equal(ExpenseStatus.Rejected, Stored(expense).Status);
            Assert.Equal("Manager", Stored(expense).AssignedTo);
            Assert.False(new ExpenseReviewDataAccess().SelectByExpenseID(expense.ExpenseID)[0].Approved);
        }

        [Fact]
        public void EscalateAssignsTheDirectorExpireClearsTheAssigneeAndCancelEnds()
        {
            Expense escalated = Submitted(200);
            Run(typeof(EscalateExpenseActivity), escalated, null);
            Assert.Equal("Director", Stored(escalated).AssignedTo);
            Assert.Equal(ExpenseStatus.Escalated, Stored(escalated).Status);

            Run(typeof(ExpireExpenseActivity), escalated, null);
            Assert.Null(Stored(escalated).AssignedTo);
            Assert.Equal(ExpenseStatus.Expired, Stored(escalated).Status);

            Expense cancelled = Submitted(200);
            Run(typeof(CancelExpenseActivity), cancelled, null);
            Assert.Equal(ExpenseStatus.Cancelled, Stored(cancelled).Status);
            Assert.True(Stored(cancelled).IsCompleted);
        }

        [Fact]
        public void FailingStepReportsTheErrorAndItsRollbackRequestTerminatesTheWorkflow()
        {
            Database db = DatabaseFactory.CreateDatabase("ExpenseSample");
            // With the log table dropped, the submit activity fails on the missing table, and the
            // workflow terminates.
            db.ExecuteNonQuery(db.GetSqlStringCommand("DROP TABLE ExpenseLogs"));
            StringWriter console = new StringWriter();
            TextWriter original = Console.Out;
            // Standard output is captured so the test can check that the rollback message is
            // printed. It is restored in finally so later tests still write to the real console.
            Console.SetOut(console);
            InvalidOperationException terminated;
            try
            {
                terminated = Assert.Throws<InvalidOperationException>(() => runtime.Run(typeof(SubmitExpenseActivity), new Dictionary<string, object> { { "Expense", ExpenseComponentTests.NewClaim(10, ExpenseCategory.Meals) } }));
            }
            finally
            {
                Console.SetOut(original);
            }

            // The error reported through the local service names the dropped table. The
            // termination carries the rollback request as the inner exception of TestRuntime's
            // InvalidOperationException.
            Assert.Contains("ExpenseLogs", runtime.LocalService.ExecutionResult.Exception.Message);
            Assert.Equal("Submit operation has requested for persistence store to rollback.", terminated.InnerException.Message);
            Assert.Contains("Submit operation has requested for persistence store to rollback.", console.ToString());
        }
    }
}
