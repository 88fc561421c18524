using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using ExpenseSample.Business.Entities;
using ExpenseSample.Business.Framework;
using ExpenseSample.Business.Services.Extensions;
using ExpenseSample.Business.Workflows.Services;
using ExpenseSample.Data;

namespace ExpenseSample.Business.Services
{
    /// <summary>
    /// Drives each claim through the workflow of the host's WorkflowHostExtension: every step raises
    /// its event on the ExpenseLocalService and waits for the outcome.
    /// </summary>
    public class ExpenseService : IExpenseService
    {
        /// <summary>
        /// The appSettings key that names the workflow type each submitted claim runs.
        /// </summary>
        private const string APPSETTING_EXPENSE_WORKFLOW = "ExpenseWorkflow";

        #region Workflow Steps

        /// <summary>
        /// Starts the claim's workflow, with the claim's ExpenseID (a new one when it has none) as
        /// the instance ID.
        /// </summary>
        public Expense SubmitExpense(Expense expense)
        {
            if (expense.ExpenseID == Guid.Empty)
                expense.ExpenseID = Guid.NewGuid();
            Type workflowType = Type.GetType(ConfigurationManager.AppSettings[APPSETTING_EXPENSE_WORKFLOW], true);
            Runtime.CreateWorkflow(workflowType, null, expense.ExpenseID).Start();
            return Execute(delegate(ExpenseLocalService service) { service.RaiseExpenseSubmittedEvent(expense); });
        }

        public Expense CancelExpense(Expense expense)
        {
            return Execute(delegate(ExpenseLocalService service) { service.RaiseExpenseCancelledEvent(expense); });
        }

        public Expense ReviewExpense(Expense expense, ExpenseReview review)
        {
            return Execute(delegate(ExpenseLocalService service) { service.RaiseExpenseReviewedEvent(expense, review); });
        }

        public Expense ApproveExpense(Expense expense, ExpenseReview review)
        {
            return Execute(delegate(ExpenseLocalService service) { service.RaiseExpenseApprovedEvent(expense, review); });
        }

        public Expense DisburseExpense(Expense expense, ExpenseReview review)
        {
            return Execute(delegate(ExpenseLocalService service) { service.RaiseExpenseDisbursedEvent(expense, review); });
        }

        #endregion

        #region Read Operations

        public Expense GetExpense(Guid expenseID)
        {
            return new ExpenseDataAccess().SelectByID(expenseID);
        }

        public List<Expense> GetExpensesForEmployee(string employeeID)
        {
            return new ExpenseDataAccess().SelectForEmployee(employeeID);
        }

        public List<Expense> GetExpensesForApproval(string approverID)
        {
            return new ExpenseDataAccess().SelectForApproval(approverID);
        }

        public List<Expense> GetExpensesByStatus(ExpenseStatus[] status)
        {
            return new ExpenseDataAccess().SelectByStatus(status);
        }

        public List<ExpenseLog> GetExpenseLogs(Guid expenseID)
        {
            return new ExpenseLogDataAccess().SelectByExpenseID(expenseID);
        }

        public List<ExpenseReview> GetExpenseReviews(Guid expenseID)
        {
            return new ExpenseReviewDataAccess().SelectByExpenseID(expenseID);
        }

        public void PurgeExpenses()
        {
            new ExpenseDataAccess().Purge();
        }

        #endregion

        #region Helpers

        private static WorkflowRuntime Runtime
        {
            get { return OperationContext.Current.Host.Extensions.Find<WorkflowHostExtension>().WorkflowRuntime; }
        }

        /// <summary>
        /// Raises a step's event and waits for its outcome; an event that can't be delivered, or a
        /// step that failed, is reported as a ProcessFailedException.
        /// </summary>
        private static Expense Execute(Action<ExpenseLocalService> raise)
        {
            ExpenseLocalService service = (ExpenseLocalService)Runtime.GetService<ExternalDataExchangeService>().GetService(typeof(ExpenseLocalService));
            try
            {
                raise(service);
            }
            catch (Exception ex)
            {
                throw new ProcessFailedException(ex.Message);
            }
            service.WaitHandle.WaitOne();
            var result = service.ExecutionResult;
            if (result.Exception != null)
                throw new ProcessFailedException(result.Exception.Message);
            return result.Expense;
        }

        #endregion
    }
}
