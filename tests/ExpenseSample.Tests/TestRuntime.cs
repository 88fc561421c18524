/*
 * Wraps the workflow runtime that WorkflowHostExtension builds and lets a test start a workflow
 * and block until it ends. The completion and termination handlers record each ended instance
 * under a lock and wake any waiters. Because of this, WaitForEnd finds an instance that ended
 * before it was called as well as one that ends later.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using ExpenseSample.Business.Services.Extensions;
using ExpenseSample.Business.Workflows.Services;

namespace ExpenseSample.Tests
{
    /// <summary>
    /// A workflow runtime made from configuration the way the service host makes it, recording how
    /// each instance ended.
    /// </summary>
    public sealed class TestRuntime : IDisposable
    {
        private readonly WorkflowHostExtension extension = new WorkflowHostExtension("WorkflowRuntime", "LocalServices");
        /// <summary>
        /// Maps an ended instance ID to null on completion, or to the exception that terminated it;
        /// entries are never removed.
        /// </summary>
        private readonly Dictionary<Guid, Exception> ended = new Dictionary<Guid, Exception>();

        public TestRuntime()
        {
            extension.Attach(null);
            Runtime.WorkflowCompleted += (sender, e) => End(e.WorkflowInstance.InstanceId, null);
            // The handlers are added right after the runtime is attached and before any workflow
            // is started here, so no ending is missed.
            Runtime.WorkflowTerminated += (sender, e) => End(e.WorkflowInstance.InstanceId, e.Exception);
        }

        public WorkflowRuntime Runtime
        {
            get { return extension.WorkflowRuntime; }
        }

        public ExpenseLocalService LocalService
        {
            // Looked up on each access from the runtime's data exchange service.
            get { return (ExpenseLocalService)Runtime.GetService<ExternalDataExchangeService>().GetService(typeof(ExpenseLocalService)); }
        }

        public Guid Start(Type workflowType, Dictionary<string, object> parameters, Guid instanceId)
        {
            // The caller chooses the instance ID, so it can wait on that ID before or after the
            // workflow ends.
            Runtime.CreateWorkflow(workflowType, parameters, instanceId).Start();
            return instanceId;
        }

        /// <summary>Runs a workflow to its end; throws what terminated it.</summary>
        public void Run(Type workflowType, Dictionary<string, object> parameters)
        {
            WaitForEnd(Start(workflowType, parameters, Guid.NewGuid()), TimeSpan.FromSeconds(20));
        }

        public void WaitForEnd(Guid instanceId, TimeSpan timeout)
        {
            lock (ended)
            {
                // The loop rechecks because PulseAll also wakes waiters for other instances. Each
                // wait may last the full timeout, so the total wait can exceed it.
                while (!ended.ContainsKey(instanceId))
                    if (!Monitor.Wait(ended, timeout))
                        throw new TimeoutException("Workflow " + instanceId + " did not end.");
                // A terminated instance is reported as an InvalidOperationException carrying the
                // termination exception as its inner exception.
                if (ended[instanceId] != null)
                    throw new InvalidOperationException("Workflow terminated", ended[instanceId]);
            }
        }

        private void End(Guid instanceId, Exception exception)
        {
            lock (ended)
            {
                ended[instanceId] = exception;
                Monitor.PulseAll(ended);
            }
        }

        public void Dispose()
        {
            extension.Detach(null);
            extension.Dispose();
        }
    }
}
