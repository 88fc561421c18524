/*
 * Hosts ExpenseService through WorkflowServiceHostFactory and drives it from a channel client on
 * the host's first endpoint. One claim is taken from submission to disbursement, and the test then
 * checks that a finished claim refuses further steps. The service assigns reviewers itself: the
 * submitted claim comes back assigned to Manager, is listed for Director after review, and goes to
 * Finance on approval.
 */
using System;
using System.Linq;
using System.ServiceModel;
using ExpenseSample.Business.Entities;
using ExpenseSample.Business.Services;
using ExpenseSample.Business.Services.Extensions;
using Xunit;

namespace ExpenseSample.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ClientTakesAClaimThroughTheHostedService()
        {
            TestDatabase.Create();
            ServiceHost host = new WorkflowServiceHostFactory().CreateServiceHost(typeof(ExpenseService));
            host.Open();
            try
            {
                // A plain BasicHttpBinding channel to the address of the host's first endpoint.
                IExpenseService client = new ChannelFactory<IExpenseService>(new BasicHttpBinding(), host.Description.Endpoints[0].Address).CreateChannel();

                Expense expense = client.SubmitExpense(ExpenseComponentTests.NewClaim(1500, ExpenseCategory.Travel));
                Assert.Equal("Manager", expense.AssignedTo);
                expense = client.ReviewExpense(expense, ExpenseComponentTests.NewReview("Manager", true));
                Assert.Equal(expense.ExpenseID, client.GetExpensesForApproval("Director").Single().ExpenseID);
                expense = client.ApproveExpense(expense, ExpenseComponentTests.NewReview("Director", true));
                Assert.Equal("Finance", expense.AssignedTo);
                expense = client.DisburseExpense(expense, ExpenseComponentTests.NewReview("Finance", true));

                Assert.Equal(ExpenseStatus.Disbursed, client.GetExpense(expense.ExpenseID).Status);
                Assert.Equal(expense.ExpenseID, client.GetExpensesForEmployee("emp1").Single().ExpenseID);
                Assert.Equal(expense.ExpenseID, client.GetExpensesByStatus(new[] { ExpenseStatus.Disbursed }).Single().ExpenseID);
                // There are four log entries for the four steps and three reviews for the three
                // reviewing steps.
                Assert.Equal(4, client.GetExpenseLogs(expense.ExpenseID).Count);
                Assert.Equal(3, client.GetExpenseReviews(expense.ExpenseID).Count);

                // The claim's workflow has ended, so a further step is refused with the reason.
                FaultException refusal = Assert.ThrowsAny<FaultException>(() => client.CancelExpense(expense));
                Assert.Contains(expense.ExpenseID.ToString(), refusal.Message);

                // A stored claim can't be submitted again; the refused submission's workflow ends
                // and leaves the claim as it was.
                Assert.ThrowsAny<FaultException>(() => client.SubmitExpense(expense));
                Assert.ThrowsAny<FaultException>(() => client.CancelExpense(expense));
                // The refused resubmission changed neither the status nor the log.
                Assert.Equal(ExpenseStatus.Disbursed, client.GetExpense(expense.ExpenseID).Status);
                Assert.Equal(4, client.GetExpenseLogs(expense.ExpenseID).Count);

                client.PurgeExpenses();
                // An empty status array gives an empty result once PurgeExpenses has removed the
                // claims.
                Assert.Empty(client.GetExpensesByStatus(new ExpenseStatus[0]));
            }
            finally
            {
                // Closing in finally shuts the host down even when an assertion fails.
                host.Close();
            }
        }
    }
}
