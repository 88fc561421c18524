/*
 * Runs both expense workflow types end to end through a test runtime and checks the claims they
 * store. Each test starts an instance keyed by the claim's ID and raises local-service events as
 * the host would. After each event, it blocks on the service's wait handle until the step
 * publishes its result. The stored claim's status, assignee, log and reviews are then read back
 * through the data-access classes. Theories run the same path against both the sequential and the
 * state-machine types.
 */
using System;
using System.Workflow.Activities;
using ExpenseSample.Business.Entities;
using ExpenseSample.Business.Workflows;
using ExpenseSample.Business.Workflows.Services;
using ExpenseSample.Data;
using Xunit;

namespace ExpenseSample.Tests
{
    /// <summary>
    /// Both workflows, run by the runtime and driven by the local service's events as the host
    /// drives them.
    /// </summary>
    public class WorkflowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for every test, so each test gets its own
        /// runtime.
        /// </summary>
        private readonly TestRuntime runtime = new TestRuntime();

        public WorkflowTests()
        {
            // Runs before every test for the same reason, so each test starts from a freshly
            // created test database.
            TestDatabase.Create();
        }

        public void Dispose()
        {
            // Releases the runtime after each test so instances and timers from one test do not
            // outlive it.
            runtime.Dispose();
        }

        private ExpenseLocalService Local
        {
            get { return runtime.LocalService; }
        }

        /// <summary>Raises an event and waits for the step it starts, as the host does.</summary>
        private Expense Step(Action raise)
        {
            // The event is raised first and only then awaited. The wait handle signals once the
            // step started by this event has finished and filled in ExecutionResult.
            raise();
            // Fails the test if the step does not finish within 20 seconds or if it reported an
            // exception. Otherwise it returns the expense as the step left it.
            Assert.True(Local.WaitHandle.WaitOne(TimeSpan.FromSeconds(20)));
            Assert.Null(Local.ExecutionResult.Exception);
            return Local.ExecutionResult.Expense;
        }

        private Expense Submit(Type workflow, double amount, ExpenseCategory category)
        {
            Expense expense = ExpenseComponentTests.NewClaim(amount, category);
            // The same ID starts the instance, routes every later event for this claim, and is
            // used to read the claim back from the database.
            expense.ExpenseID = Guid.NewGuid();
            // The instance must be running before the submitted event is raised, because the event
            // is delivered to a workflow already waiting for it.
            runtime.Start(workflow, null, expense.ExpenseID);
            return Step(() => Local.RaiseExpenseSubmittedEvent(expense));
        }

        private void AssertEnded(Expense expense)
        {
            // Waits up to 20 seconds for the instance to finish, then checks the stored claim
            // rather than the in-memory copy.
            runtime.WaitForEnd(expense.ExpenseID, TimeSpan.FromSeconds(20));
            Assert.True(new ExpenseDataAccess().SelectByID(expense.ExpenseID).IsCompleted);
        }

        [Theory]
        [InlineData(typeof(ExpenseSequential))]
        [InlineData(typeof(ExpenseStateMachine))]
        public void SubmittedClaimIsCancelled(Type workflow)
        {
            Expense expense = Submit(workflow, 300, ExpenseCategory.Meals);
            // A 300 Meals claim is first routed to the Manager.
            Assert.Equal("Manager", new ExpenseDataAccess().SelectByID(expense.ExpenseID).AssignedTo);

            Step(() => Local.RaiseExpenseCancelledEvent(expense));
            AssertEnded(expense);
            Assert.Equal(new[] { "Submitted", "Cancelled" }, ExpenseComponentTests.LogOf(expense.ExpenseID));
        }

        [Theory]
        [InlineData(typeof(ExpenseSequential))]
        [InlineData(typeof(ExpenseStateMachine))]
        public void ClaimWithinTheManagersAuthorityIsApprovedOnReviewThenDisbursed(Type workflow)
        {
            Expense expense = Submit(workflow, 500, ExpenseCategory.Travel);
            // A 500 Travel claim approved by the Manager goes straight to Approved and on to
            // Finance, with no Director step.
            expense = Step(() => Local.RaiseExpenseReviewedEvent(expense, ExpenseComponentTests.NewReview("Manager", true)));
            Assert.Equal(ExpenseStatus.Approved, expense.Status);
            Assert.Equal("Finance", new ExpenseDataAccess().SelectByID(expense.ExpenseID).AssignedTo);

            Step(() => Local.RaiseExpenseDisbursedEvent(expense, ExpenseComponentTests.NewReview("Finance", true)));
            AssertEnded(expense);
            Assert.Equal(new[] { "Submitted", "Approved", "Disbursed" }, ExpenseComponentTests.LogOf(expense.ExpenseID));
            // Two review rows are expected, one from the Manager review and one from the Finance
            // disbursement.
            Assert.Equal(2, new ExpenseReviewDataAccess().SelectByExpenseID(expense.ExpenseID).Count);
        }

        /// <summary>
        /// Both rows end with the Director: 1500 Travel on the sequential type, and 200 Medical on
        /// the state machine.
        /// </summary>
        [Theory]
        [InlineData(typeof(ExpenseSequential), 1500, ExpenseCategory.Travel)]
        [InlineData(typeof(ExpenseStateMachine), 200, ExpenseCategory.Medical)]
        public void MedicalOrOverLimitClaimIsReviewedThenApprovedByTheDirector(Type workflow, double amount, ExpenseCategory category)
        {
            Expense expense = Submit(workflow, amount, category);
            expense = Step(() => Local.RaiseExpenseReviewedEvent(expense, ExpenseComponentTests.NewReview("Manager", true)));
            Assert.Equal(ExpenseStatus.Reviewed, expense.Status);
            Assert.Equal("Director", new ExpenseDataAccess().SelectByID(expense.ExpenseID).AssignedTo);

            expense = Step(() => Local.RaiseExpenseApprovedEvent(expense, ExpenseComponentTests.NewReview("Director", true)));
            Assert.Equal(ExpenseStatus.Approved, expense.Status);
            Assert.Equal("Finance", new ExpenseDataAccess().SelectByID(expense.ExpenseID).AssignedTo);
            Assert.Equal(new[] { "Submitted", "Reviewed", "Approved" }, ExpenseComponentTests.LogOf(expense.ExpenseID));
        }

        [Theory]
        [InlineData(typeof(ExpenseSequential))]
        [InlineData(typeof(ExpenseStateMachine))]
        public void RefusingReviewEndsTheClaimAsRejected(Type workflow)
        {
            Expense expense = Submit(workflow, 500, ExpenseCategory.Supplies);
            expense = Step(() => Local.RaiseExpenseReviewedEvent(expense, ExpenseComponentTests.NewReview("Manager", false)));

            Assert.Equal(ExpenseStatus.Rejected, expense.Status);
            AssertEnded(expense);
            Assert.Equal(new[] { "Submitted", "Rejected" }, ExpenseComponentTests.LogOf(expense.ExpenseID));
        }

        [Theory]
        [InlineData(typeof(ExpenseSequential))]
        [InlineData(typeof(ExpenseStateMachine))]
        public void EventTheWorkflowIsNotWaitingForIsRefused(Type workflow)
        {
            Expense expense = Submit(workflow, 500, ExpenseCategory.Travel);

            // Right after submission the instance is not waiting for another submitted event, so
            // delivery is refused.
            Assert.Throws<EventDeliveryFailedException>(() => Local.RaiseExpenseSubmittedEvent(expense));
            // Only the state machine is also checked for refusing a disbursement raised before
            // approval.
            if (workflow == typeof(ExpenseStateMachine))
                Assert.Throws<EventDeliveryFailedException>(() => Local.RaiseExpenseDisbursedEvent(expense, ExpenseComponentTests.NewReview("Finance", true)));
            // Refused events leave the claim's log unchanged.
            Assert.Equal(new[] { "Submitted" }, ExpenseComponentTests.LogOf(expense.ExpenseID));

            Step(() => Local.RaiseExpenseCancelledEvent(expense));
            AssertEnded(expense);
            // Once the instance has ended, raising any further event for it throws
            // InvalidOperationException instead.
            Assert.Throws<InvalidOperationException>(() => Local.RaiseExpenseCancelledEvent(expense));
        }

        [Fact]
        public void UnattendedClaimIsEscalatedThenExpiredByTheDelays()
        {
            Expense sequential = Submit(typeof(ExpenseSequential), 500, ExpenseCategory.Travel);
            Expense stateMachine = Submit(typeof(ExpenseStateMachine), 500, ExpenseCategory.Travel);
            // The third claim is approved by the Manager, so it is left waiting for a disbursement
            // that never comes.
            Expense undisbursed = Submit(typeof(ExpenseStateMachine), 500, ExpenseCategory.Travel);
            Step(() => Local.RaiseExpenseReviewedEvent(undisbursed, ExpenseComponentTests.NewReview("Manager", true)));

            // The state machine waits 30 seconds a state, the sequential workflow 45 seconds a pass.
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(50));
            foreach (Expense expense in new[] { sequential, stateMachine })
            {
                // After one delay, claims nobody acted on are escalated and reassigned to the
                // Director.
                Assert.Equal(ExpenseStatus.Escalated, new ExpenseDataAccess().SelectByID(expense.ExpenseID).Status);
                Assert.Equal("Director", new ExpenseDataAccess().SelectByID(expense.ExpenseID).AssignedTo);
            }

            foreach (Expense expense in new[] { stateMachine, sequential })
            {
                // Each instance gets up to 60 more seconds for its second delay to expire the
                // claim and end the workflow.
                runtime.WaitForEnd(expense.ExpenseID, TimeSpan.FromSeconds(60));
                Assert.Equal(ExpenseStatus.Expired, new ExpenseDataAccess().SelectByID(expense.ExpenseID).Status);
                // Expired claims are left with no assignee.
                Assert.Null(new ExpenseDataAccess().SelectByID(expense.ExpenseID).AssignedTo);
                Assert.Equal(new[] { "Submitted", "Escalated", "Expired" }, ExpenseComponentTests.LogOf(expense.ExpenseID));
            }

            // An approved claim left undisbursed is expired, and its workflow ends.
            AssertEnded(undisbursed);
            Assert.Equal(new[] { "Submitted", "Approved", "Expired" }, ExpenseComponentTests.LogOf(undisbursed.ExpenseID));
        }
    }
}
