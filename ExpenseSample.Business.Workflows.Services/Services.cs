using System;
using ExpenseSample.Business.Entities;
using ExpenseSample.Business.Components;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using System.Threading;
using System.Transactions;
using System.Collections;

namespace ExpenseSample.Business.Workflows.Services
{
    /// <summary>
    /// ExternalDataExchange marks this interface so its events can be delivered to workflow
    /// instances and its methods called from workflow activities.
    /// </summary>
    [ExternalDataExchange]
    public interface IExpenseLocalService
    {
        Expense SubmitExpense(Expense expense);
        Expense CancelExpense(Expense expense);
        Expense ExpireExpense(Expense expense);
        Expense EscalateExpense(Expense expense);
        Expense ApproveExpense(Expense expense, ExpenseReview review);
        Expense RejectExpense(Expense expense, ExpenseReview review);
        Expense ReviewExpense(Expense expense, ExpenseReview review);
        Expense DisburseExpense(Expense expense, ExpenseReview review);
        Expense GetExpense(Guid expenseID);
        event EventHandler<ExpenseEventArgs> ExpenseSubmitted;
        event EventHandler<ExpenseEventArgs> ExpenseCancelled;
        event EventHandler<ExpenseEventArgs> ExpenseExpired;
        event EventHandler<ReviewEventArgs> ExpenseApproved;
        event EventHandler<ReviewEventArgs> ExpenseReviewed;
        event EventHandler<ReviewEventArgs> ExpenseDisbursed;
    }

    /// <summary>
    /// Event args passed to the workflow runtime may be persisted with the instance, so they and
    /// the Expense and ExpenseReview they hold need to be serializable.
    /// </summary>
    [Serializable]
    public class ReviewEventArgs : ExternalDataEventArgs
    {
        private Expense expense;
        public Expense Expense
        {
            set { expense = value; }
            get { return expense; }
        }

        private ExpenseReview review;
        public ExpenseReview Review
        {
            set { review = value; }
            get { return review; }
        }

        /// <summary>
        /// The base constructor reads expense.ExpenseID, so a null expense throws before any field
        /// is set. The expense ID is used as the workflow instance ID that the event is routed to.
        /// </summary>
        public ReviewEventArgs(Expense expense, ExpenseReview review)
            : base(expense.ExpenseID)
        {
            this.expense = expense;
            this.review = review;
            // Setting WaitForIdle makes delivery wait until the target workflow instance is idle,
            // so the event is not raised while the instance is still running a previous step.
            WaitForIdle = true;
        }
    }

    /// <summary>
    /// Provides a service to internally interact with Expense component(s) and also serves as 
    /// as communication point with host process.
    /// </summary>
    public class ExpenseLocalService : IExpenseLocalService, IPendingWork
    {
        /// <summary>
        /// Event raised when an expense is submitted
        /// </summary>
        public event EventHandler<ExpenseEventArgs> ExpenseSubmitted;
        /// <summary>
        /// Event raised when an expense is cancelled
        /// </summary>
        public event EventHandler<ExpenseEventArgs> ExpenseCancelled;
        /// <summary>
        /// Event raised when an expense is expired
        /// </summary>
        public event EventHandler<ExpenseEventArgs> ExpenseExpired;
            	/// <summary>
        /// Event raised when an expense is approved
        /// </summary>
        public event EventHandler<ReviewEventArgs> ExpenseApproved;
        /// <summary>
        /// Event raised when an expense is reviewed
        /// </summary>
        public event EventHandler<ReviewEventArgs> ExpenseReviewed;
        /// <summary>
        /// Event raised when an expense is disbursed
        /// </summary>
        public event EventHandler<ReviewEventArgs> ExpenseDisbursed;

        private ProcessExecutedArgs _result;
        /// <summary>
        /// Public property that holds information about an orchestration (both Submission & Approval)
        /// </summary>
        public ProcessExecutedArgs ExecutionResult
        {
            // Reads and writes share the _lock object, so the host thread always sees a whole
            // ProcessExecutedArgs written by a workflow thread.
            get
            {
                lock (_lock)
                {
                    return _result;
                }
            }
            private set
            {
                lock (_lock)
                {
                    _result = value;
                }
            }
        }

        private object _lock = null;
        private AutoResetEvent _waitHandle = null;
        public AutoResetEvent WaitHandle
        {
            get { return _waitHandle; }
        }

        /// <summary>
        /// Both the lock object and the wait handle are created once per service instance; the
        /// handle starts unsignalled, so a host waiting before any step has run blocks until
        /// StopWaiting is called.
        /// </summary>
        public ExpenseLocalService()
        {
            _lock = new object();
            _waitHandle = new AutoResetEvent(false);
        }

		/// <summary>
        /// This method raises ExpenseSubmitted event with ExpenseEventArgs.
        /// </summary>
        /// <param name="expense">Expense object that has been submitted</param>
        public void RaiseExpenseSubmittedEvent(Expense expense)
        {
            RaiseWithExpenseEventArgs(ExpenseSubmitted, expense);
        }

        /// <summary>
        /// This method raises ExpenseCancelled event with ExpenseEventArgs.
        /// </summary>
        /// <param name="expense">Expense object that has been cancelled</param>
        public void RaiseExpenseCancelledEvent(Expense expense)
        {
            RaiseWithExpenseEventArgs(ExpenseCancelled, expense);
        }

        /// <summary>
        /// This method raises ExpenseExpired event with ExpenseEventArgs.
        /// </summary>
        /// <param name="expense">Expense object that has expired</param>
        public void RaiseExpenseExpiredEvent(Expense expense)
        {
            RaiseWithExpenseEventArgs(ExpenseExpired, expense);
        }

        /// <summary>
        /// This method raises ExpenseReviewed event with ReviewEventArgs.
        /// </summary>
        /// <param name="expense">Expense object that has been reviewed</param>
        /// <param name="review">Review object that contains information about review/boss</param>
        public void RaiseExpenseReviewedEvent(Expense expense, ExpenseReview review)
        {
            RaiseWithReviewEventArgs(ExpenseReviewed, expense, review);
        }
        	/// <summary>
        /// This method raises ExpenseApproved event with ReviewEventArgs.
        /// </summary>
        /// <param name="expense">Expense object that has been approved</param>
        /// <param name="review">Review object that contains information about review/boss</param>
        public void RaiseExpenseApprovedEvent(Expense expense, ExpenseReview review)
        {
            RaiseWithReviewEventArgs(ExpenseApproved, expense, review);
        }

        /// <summary>
        /// This method raises ExpenseDisbursed event with ReviewEventArgs.
        /// </summary>
        /// <param name="expense">Expense object that has been disbursed</param>
        /// <param name="review">Review object that contains information about supervisor</param>
        public void RaiseExpenseDisbursedEvent(Expense expense, ExpenseReview review)
        {
            RaiseWithReviewEventArgs(ExpenseDisbursed, expense, review);
        }

        /// <summary>
        /// Helper method that creates EventArgs and raises the event
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="expense"></param>
        private void RaiseWithExpenseEventArgs(EventHandler<ExpenseEventArgs> evt, Expense expense)
        {
            ExpenseEventArgs ee = new ExpenseEventArgs(expense);
            // The args are built before the null check, so a null expense throws even when no
            // handler is attached. The sender is always null; handlers must read the expense from
            // the args.
            if (evt != null)
                evt(null,ee);
        }

        /// <summary>
        /// Helper method that creates EventArgs and raises the event
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="expense"></param>
        /// <param name="review"></param>
        private void RaiseWithReviewEventArgs(EventHandler<ReviewEventArgs> evt, Expense expense, ExpenseReview review)
        {
            // Same order as the expense helper: building ReviewEventArgs with a null expense
            // throws whether or not anyone is subscribed.
            ReviewEventArgs ee = new ReviewEventArgs(expense, review);
            if (evt != null)
                evt(null,ee);
        }

         /// <summary>
        /// This method submits an expense from host process.
        /// </summary>
        /// <param name="expense"></param>
        /// <returns></returns>
        public Expense SubmitExpense(Expense expense)
        {
            // Stays null unless the component call throws, so a null Exception in ExecutionResult
            // means success.
            Exception ex = null;
            try
            {
                ExpenseComponent expenseComponent = new ExpenseComponent();
                expense = expenseComponent.Submit(expense);
            }
            catch (Exception exception)
            {
                ex = exception;
                DisplayError(ex);
                RollBackWFPersistence(OperationType.Submit);
            }
            finally
            {
                // The result is stored before the handle is signalled, so a host released by
                // WaitHandle always reads this step's outcome. On failure, expense still holds the
                // object passed in, since the assignment in the try block never completed.
                SetExecutionResult(expense, ex);
                StopWaiting();
            }
            return expense;
        }

        /// <summary>
        /// This method cancels an expense from host process
        /// </summary>
        /// <param name="expense"></param>
        /// <returns></returns>
        public Expense CancelExpense(Expense expense)
        {
            Exception ex = null;
            try
            {
                ExpenseComponent expenseComponent = new ExpenseComponent();
                expense = expenseComponent.Cancel(expense);
            }
            catch (Exception exception)
            {
                ex = exception;
                DisplayError(ex);
                RollBackWFPersistence(OperationType.Cancel);
            }
            finally
            {
                SetExecutionResult(expense, ex);
                StopWaiting();
            }
            return expense;
        }

        /// <summary>
        /// This method expires an expense from Expense WF
        /// </summary>
        /// <param name="expense"></param>
        /// <returns></returns>
        public Expense ExpireExpense(Expense expense)
        {
            Exception ex = null;
            try
            {
                ExpenseComponent expenseComponent = new ExpenseComponent();
                expense = expenseComponent.Expire(expense);
            }
            catch (Exception exception)
            {
                ex = exception;
                DisplayError(ex);
                RollBackWFPersistence(OperationType.Expire);
            }
            finally
            {
                // Unlike the host-driven operations, expire does not call StopWaiting, so a host
                // blocked on WaitHandle is not released by this step.
                SetExecutionResult(expense, ex);                
            }
            return expense;
        }

        /// <summary>
        /// This method escalates an expense from Expense WF
        /// </summary>
        /// <param name="expense"></param>
        /// <returns></returns>
        public Expense EscalateExpense(Expense expense)
        {
            Exception ex = null;
            try
            {
                ExpenseComponent expenseComponent = new ExpenseComponent();
                expense = expenseComponent.Escalate(expense);
            }
            catch (Exception exception)
            {
                ex = exception;
                DisplayError(ex);
                RollBackWFPersistence(OperationType.Escalate);
            }
            finally
            {
                // As with expire, escalation records the result but leaves WaitHandle unsignalled.
                SetExecutionResult(expense, ex);                
            }
            return expense;
        }

		/// <summary>
        /// This method approves an expense from both local (Escalation WF) and host processes
        /// </summary>
        /// <param name="expense"></param>
        /// <param name="review"></param>
        /// <returns></returns>
        public Expense ApproveExpense(Expense expense, ExpenseReview review)
        {
            Exception ex = null;
            try
            {
                ExpenseComponent expenseComponent = new ExpenseComponent();
                expense = expenseComponent.Approve(expense, review);
            }
            catch (Exception exception)
            {
                ex = exception;
                DisplayError(ex);
                RollBackWFPersistence(OperationType.Approve);
            }
            finally
            {
                SetExecutionResult(expense, ex);
                StopWaiting();
            }
            return expense;
        }

        /// <summary>
        /// This method reviews an expense from both local (Expense WF) and host processes
        /// </summary>
        /// <param name="expense"></param>
        /// <param name="review"></param>
        /// <returns></returns>
        public Expense ReviewExpense(Expense expense, ExpenseReview review)
        {
            Exception ex = null;
            try
            {
                ExpenseComponent expenseComponent = new ExpenseComponent();
                expense = expenseComponent.Review(expense, review);
            }
            catch (Exception exception)
            {
                ex = exception;
                DisplayError(ex);
                RollBackWFPersistence(OperationType.Review);
            }
            finally
            {
                SetExecutionResult(expense, ex);
                StopWaiting();
            }
            return expense;
        }

        /// <summary>
        /// This method disburses an expense from host process
        /// </summary>
        /// <param name="expense"></param>
        /// <param name="review"></param>
        /// <returns></returns>
        public Expense DisburseExpense(Expense expense, ExpenseReview review)
        {
            Exception ex = null;
            try
            {
                ExpenseComponent expenseComponent = new ExpenseComponent();
                expense = expenseComponent.Disburse(expense, review);
            }
            catch (Exception exception)
            {
                ex = exception;
                DisplayError(ex);
                RollBackWFPersistence(OperationType.Disburse);
            }
            finally
            {
                SetExecutionResult(expense, ex);
                StopWaiting();
            }
            return expense;
        }

        /// <summary>
        /// This method rejects an expense from host process
        /// </summary>
        /// <param name="expense"></param>
        /// <param name="review"></param>
        /// <returns></returns>
        public Expense RejectExpense(Expense expense, ExpenseReview review)
        {
            Exception ex = null;
            try
            {
                ExpenseComponent expenseComponent = new ExpenseComponent();
                expense = expenseComponent.Reject(expense, review);
            }
            catch (Exception exception)
            {
                ex = exception;
                DisplayError(ex);
                RollBackWFPersistence(OperationType.Reject);
            }
            finally
            {
                SetExecutionResult(expense, ex);
                StopWaiting();
            }
            return expense;
        }

        /// <summary>
        /// This is to request WF persistence service to rollback all changes and mark 
        /// WF instance as Suspended or Terminated. We need to do this manually instead
        /// of throwing exception in order to let WF persist changes to state. If we throw 
        /// an exception, then state that triggated this method will also be rolledback.
        /// </summary>
        /// <param name="operation"></param>
        private void RollBackWFPersistence(OperationType operation)
        {
            // The rollback flag is always true here; queuing a Request is how a failed step asks
            // the persistence transaction to undo saved state, instead of rethrowing and losing
            // the state change that led to this call.
            Request request = new Request(operation, true);
            // WorkflowEnvironment.WorkBatch only exists while running on a workflow thread, so
            // this must be called from inside workflow execution; the batch is handed back to this
            // object's Commit when the runtime persists.
            WorkflowEnvironment.WorkBatch.Add(this, request);
        }

        /// <summary>
        /// This will write the error information to the console
        /// </summary>
        /// <param name="exception"></param>
        private void DisplayError(Exception exception)
        {
            // Errors only go to the console; the exception also reaches the host through
            // ExecutionResult.
            Console.WriteLine("***** Error in ExpenseLocalService *****");
            Console.WriteLine("Exception: " + exception.Message);
        }

        /// <summary>
        /// This method gets an expense by expense ID.
        /// </summary>
        /// <param name="expenseID"></param>
        /// <returns></returns>
        public Expense GetExpense(Guid expenseID)
        {
            // Unlike the other operations, a failure here is neither caught, logged nor recorded
            // in ExecutionResult; it reaches the caller directly.
            ExpenseComponent expenseComponent = new ExpenseComponent();
            return expenseComponent.GetExpenseByID(expenseID);
        }

        /// <summary>
        /// This method is used when a new process is completed either from host or
        /// local service. This will signal when wait happens inside the local service
        /// and will release the methods.
        /// </summary>
        public void StopWaiting()
        {
            // AutoResetEvent releases one waiting thread and then resets itself; a Set with no
            // waiter stays signalled until the next wait, so a step that finishes before the host
            // starts waiting is not missed.
            WaitHandle.Set();
        }

        /// <summary>
        /// This is used to share execution result with host process.
        /// </summary>
        /// <param name="expense"></param>
        /// <param name="exception"></param>
        private void SetExecutionResult(Expense expense, Exception exception)
        {
            ProcessExecutedArgs args = new ProcessExecutedArgs();
            args.Expense = expense;
            args.Exception = exception;
            // A new ProcessExecutedArgs replaces the previous one on each step, so the host sees
            // only the latest outcome; Exception is null when the step succeeded.
            ExecutionResult = args;            
        }

        #region IPendingWork methods
        /// <summary>
        /// This method is called during WF persistence. It reports the first operation that
        /// has requested a rollback, and fails the persistence with it.
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="items"></param>
        public void Commit(Transaction transaction, ICollection items)
        {
            // Each item was added by RollBackWFPersistence, so the cast to Request holds for every
            // item this service queues. The first rollback request is logged and thrown on, so the
            // persistence transaction fails instead of committing.
            foreach (Request request in items)
            {
                try
                {
                    if (request.RollBack)
                        throw new ApplicationException(request.Operation + " operation has requested for persistence store to rollback.");
                }
                catch (Exception ex)
                {
                    DisplayError(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// This method is called during WF persistence.
        /// </summary>
        /// <param name="succeeded"></param>
        /// <param name="items"></param>
        public void Complete(bool succeeded, ICollection items)
        {
        }

        /// <summary>
        /// This method is called during WF persistence. If false is returned, transaction and
        /// commit will be disabled.
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool MustCommit(ICollection items)
        {
            // Always returning true means Commit is called for every batch this service adds work
            // to.
            return true;
        }

        #endregion
    }

    /// <summary>
    /// This class holds information that need to be shared between different layers.
    /// Used mainly for WF Persistence service.
    /// </summary>
    internal class Request
    {
        private bool _rollback;
        public bool RollBack
        {
            get { return _rollback; }
        }

        private OperationType _operation;
        public OperationType Operation
        {
            get { return _operation; }
        }

        public Request(OperationType operation, bool rollback)
        {
            _operation = operation;
            _rollback = rollback;
        }
    }

    /// <summary>
    /// Serializable for the same reason as ReviewEventArgs.
    /// </summary>
    [Serializable]
    public class ExpenseEventArgs : ExternalDataEventArgs
    {
        Expense expense;
        public Expense Expense
        {
            set { expense = value; }
            get { return expense; }
        }

        /// <summary>
        /// As in ReviewEventArgs, the expense ID selects the receiving workflow instance, and a
        /// null expense fails in the base call.
        /// </summary>
        public ExpenseEventArgs(Expense expense)
            : base(expense.ExpenseID)
        {
            this.expense = expense;
            this.WaitForIdle = true;
        }
    }

    /// <summary>
    /// Marked serializable so the outcome, including any exception, can cross to the host as one
    /// value.
    /// </summary>
    [Serializable]
    public class ProcessExecutedArgs
    {
        private Expense _expense;
        /// <summary>
        /// Expense object that has been worked on
        /// </summary>
        public Expense Expense
        {
            get { return _expense; }
            set { _expense = value; }
        }

        private Exception _exception;
        /// <summary>
        /// Exception, if any, during the processing
        /// </summary>
        public Exception Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        public ProcessExecutedArgs()
        {
        }
    }

    /// <summary>
    /// The names are used in the rollback message written by Commit, so renaming a member changes
    /// that text.
    /// </summary>
    enum OperationType{
        Submit,
        Cancel,
        Expire,
        Escalate,
        Approve,
        Review,
        Disburse,
        Reject
    }
}
