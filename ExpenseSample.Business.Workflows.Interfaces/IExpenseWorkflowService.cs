/*
 * Declares the events the host raises to drive an expense workflow, and ExternalDataExchange lets
 * workflow activities receive them through the runtime's data exchange service.
 */
using System;
using System.Workflow.Activities;

namespace ExpenseSample.Business.Workflows.Interfaces
{
    [ExternalDataExchange]
    public interface IExpenseWorkflowService
    {
        event EventHandler<ExpenseEventArgs> ExpenseSubmitted;
        event EventHandler<ExpenseEventArgs> ExpenseCancelled;
        event EventHandler<ExpenseEventArgs> ExpenseExpired;
        event EventHandler<ReviewEventArgs> ExpenseApproved;
        event EventHandler<ReviewEventArgs> ExpenseReviewed;
        event EventHandler<ReviewEventArgs> ExpenseDisbursed;
    }
}
