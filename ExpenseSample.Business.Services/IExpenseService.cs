/*
 * ExpenseService implements this contract. No operation sets IsOneWay, so each one, including the
 * void PurgeExpenses, is request-reply.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using ExpenseSample.Business.Entities;

namespace ExpenseSample.Business.Services
{
    /// <summary>
    /// The expense-claim service: the steps run through the claim's workflow, the reads go to the
    /// store.
    /// </summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IExpenseService
    {
        /// <summary>
        /// Returns the claim as the workflow's submit step leaves it; the implementation raises
        /// step failures as ProcessFailedException carrying only the inner message.
        /// </summary>
        [OperationContract]
        Expense SubmitExpense(Expense expense);

        [OperationContract]
        Expense CancelExpense(Expense expense);

        [OperationContract]
        Expense ReviewExpense(Expense expense, ExpenseReview review);

        [OperationContract]
        Expense ApproveExpense(Expense expense, ExpenseReview review);

        [OperationContract]
        Expense DisburseExpense(Expense expense, ExpenseReview review);

        [OperationContract]
        Expense GetExpense(Guid expenseID);

        [OperationContract]
        List<Expense> GetExpensesForEmployee(string employeeID);

        [OperationContract]
        List<Expense> GetExpensesForApproval(string approverID);

        /// <summary>
        /// Takes an array so that one call can match several statuses.
        /// </summary>
        [OperationContract]
        List<Expense> GetExpensesByStatus(ExpenseStatus[] status);

        [OperationContract]
        List<ExpenseLog> GetExpenseLogs(Guid expenseID);

        [OperationContract]
        List<ExpenseReview> GetExpenseReviews(Guid expenseID);

        /// <summary>
        /// The implementation calls the store's Purge directly, outside any workflow.
        /// </summary>
        [OperationContract]
        void PurgeExpenses();
    }
}
