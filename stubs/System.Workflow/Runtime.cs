// Stand-in for Windows Workflow Foundation 3's runtime: each workflow instance runs on its own
// thread and lives in memory; no persistence, scheduler or tracking services.
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Transactions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime.Configuration;

namespace System.Workflow.Runtime
{
    public class WorkflowRuntime : IDisposable
    {
        private readonly List<object> _services = new List<object>();
        private readonly Dictionary<Guid, WorkflowInstance> _instances = new Dictionary<Guid, WorkflowInstance>();

        /// <summary>
        /// Reads the named configuration section, which must be present.
        /// </summary>
        public WorkflowRuntime(string configSectionName)
        {
            // The section is only checked for existence and its contents are ignored, unlike WF3,
            // which adds the services the section lists; in this stub, services come only through
            // AddService.
            if (!(ConfigurationManager.GetSection(configSectionName) is WorkflowRuntimeSection))
                throw new ArgumentException("No workflow runtime section named '" + configSectionName + "' is configured.");
        }

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;
        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        public void AddService(object service)
        {
            lock (_services)
                _services.Add(service);
            ExternalDataExchangeService exchange = service as ExternalDataExchangeService;
            if (exchange != null)
                exchange.Attach(this);
        }

        public object GetService(Type serviceType)
        {
            lock (_services)
                return _services.FirstOrDefault(serviceType.IsInstanceOfType);
        }

        public T GetService<T>()
        {
            return (T)GetService(typeof(T));
        }

        /// <summary>Nothing to start: each instance runs on its own thread once started.</summary>
        public void StartRuntime()
        {
        }

        /// <summary>Nothing to stop: instances live in memory until they end or the process does.</summary>
        public void StopRuntime()
        {
        }

        public void Dispose()
        {
            StopRuntime();
        }

        /// <summary>
        /// Builds a new instance of the workflow type, with its properties set from namedArgumentValues.
        /// </summary>
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues, Guid instanceId)
        {
            Activity root = (Activity)Activator.CreateInstance(workflowType);
            if (namedArgumentValues != null)
                foreach (KeyValuePair<string, object> argument in namedArgumentValues)
                    workflowType.GetProperty(argument.Key).SetValue(root, argument.Value, null);
            WorkflowInstance instance = new WorkflowInstance(this, instanceId, root);
            lock (_instances)
                _instances.Add(instanceId, instance);
            return instance;
        }

        public WorkflowInstance GetWorkflow(Guid instanceId)
        {
            lock (_instances)
            {
                WorkflowInstance instance;
                if (!_instances.TryGetValue(instanceId, out instance))
                    throw new InvalidOperationException("Workflow with id \"" + instanceId + "\" not found in state persistence store.");
                return instance;
            }
        }

        internal void Ended(WorkflowInstance instance, Exception exception)
        {
            lock (_instances)
                _instances.Remove(instance.InstanceId);
            if (exception == null)
            {
                EventHandler<WorkflowCompletedEventArgs> completed = WorkflowCompleted;
                if (completed != null)
                    completed(this, new WorkflowCompletedEventArgs(instance));
            }
            else
            {
                EventHandler<WorkflowTerminatedEventArgs> terminated = WorkflowTerminated;
                if (terminated != null)
                    terminated(this, new WorkflowTerminatedEventArgs(instance, exception));
            }
        }
    }

    /// <summary>
    /// One running workflow: its activities run on its own thread, which is idle while it waits
    /// for an event or a delay.
    /// </summary>
    public sealed class WorkflowInstance
    {
        [ThreadStatic]
        private static WorkflowInstance _current;

        private readonly WorkflowRuntime _runtime;
        private readonly Guid _instanceId;
        private readonly Activity _root;
        private readonly WorkBatch _workBatch = new WorkBatch();
        private readonly object _sync = new object();
        private HandleExternalEventActivity[] _waitingFor = new HandleExternalEventActivity[0];
        private HandleExternalEventActivity _receiver;
        private ExternalDataEventArgs _received;
        private bool _idle;
        private bool _ended;

        internal WorkflowInstance(WorkflowRuntime runtime, Guid instanceId, Activity root)
        {
            _runtime = runtime;
            _instanceId = instanceId;
            _root = root;
        }

        public Guid InstanceId { get { return _instanceId; } }
        public WorkflowRuntime WorkflowRuntime { get { return _runtime; } }

        internal static WorkflowInstance Current { get { return _current; } }
        internal IWorkBatch WorkBatch { get { return _workBatch; } }

        public void Start()
        {
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            _current = this;
            Exception exception = null;
            try
            {
                _root.Run(this);
                _workBatch.Commit();
            }
            catch (Exception e)
            {
                exception = e;
            }
            lock (_sync)
            {
                _ended = true;
                Monitor.PulseAll(_sync);
            }
            _runtime.Ended(this, exception);
        }

        /// <summary>
        /// Waits for the first of the EventDriven branches' first activities, then runs the rest of
        /// that branch.
        /// </summary>
        internal void RunFirstOf(IList<Activity> eventDrivenBranches)
        {
            Activity[] triggers = eventDrivenBranches.Select(branch => ((CompositeActivity)branch).Activities[0]).ToArray();
            CompositeActivity chosen = (CompositeActivity)eventDrivenBranches[WaitForFirst(triggers)];
            foreach (Activity activity in chosen.Activities.Skip(1))
                activity.Run(this);
        }

        /// <summary>
        /// Goes idle until one of the triggers (event handlers or delays) happens; returns its index.
        /// </summary>
        internal int WaitForFirst(Activity[] triggers)
        {
            DateTime start = DateTime.UtcNow;
            _workBatch.Commit();
            lock (_sync)
            {
                _waitingFor = triggers.OfType<HandleExternalEventActivity>().ToArray();
                _receiver = null;
                _idle = true;
                Monitor.PulseAll(_sync);
                int delay = -1;
                for (int i = 0; i < triggers.Length; i++)
                    if (triggers[i] is DelayActivity && (delay < 0 || Duration(triggers[i]) < Duration(triggers[delay])))
                        delay = i;
                try
                {
                    while (_receiver == null)
                    {
                        if (delay < 0)
                        {
                            Monitor.Wait(_sync);
                            continue;
                        }
                        TimeSpan remaining = start + Duration(triggers[delay]) - DateTime.UtcNow;
                        if (remaining <= TimeSpan.Zero)
                            return delay;
                        Monitor.Wait(_sync, remaining);
                    }
                    _receiver.Receive(_received);
                    return Array.IndexOf(triggers, _receiver);
                }
                finally
                {
                    _idle = false;
                    _waitingFor = new HandleExternalEventActivity[0];
                }
            }
        }

        private static TimeSpan Duration(Activity delay)
        {
            return ((DelayActivity)delay).TimeoutDuration;
        }

        /// <summary>
        /// Hands a raised event to the instance (once idle, when the args ask for it); throws when
        /// the instance is not waiting for that event.
        /// </summary>
        internal void Deliver(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            lock (_sync)
            {
                while (e.WaitForIdle && !_idle && !_ended)
                    Monitor.Wait(_sync);
                HandleExternalEventActivity receiver = _idle
                    ? _waitingFor.FirstOrDefault(h => h.InterfaceType == interfaceType && h.EventName == eventName)
                    : null;
                if (receiver == null)
                    throw new EventDeliveryFailedException("Event \"" + eventName + "\" on interface type \"" + interfaceType.FullName
                        + "\" for instance id \"" + _instanceId + "\" cannot be delivered.");
                _receiver = receiver;
                _received = e;
                _idle = false;
                Monitor.PulseAll(_sync);
            }
        }
    }

    public class WorkflowEventArgs : EventArgs
    {
        private readonly WorkflowInstance _instance;

        internal WorkflowEventArgs(WorkflowInstance instance)
        {
            _instance = instance;
        }

        public WorkflowInstance WorkflowInstance { get { return _instance; } }
    }

    public class WorkflowCompletedEventArgs : WorkflowEventArgs
    {
        /// <summary>
        /// These args carry no OutputParameters, unlike WF3's completed args, which hold the root
        /// activity's public property values.
        /// </summary>
        internal WorkflowCompletedEventArgs(WorkflowInstance instance) : base(instance)
        {
        }
    }

    public class WorkflowTerminatedEventArgs : WorkflowEventArgs
    {
        private readonly Exception _exception;

        internal WorkflowTerminatedEventArgs(WorkflowInstance instance, Exception exception) : base(instance)
        {
            _exception = exception;
        }

        public Exception Exception { get { return _exception; } }
    }

    public interface IPendingWork
    {
        void Commit(Transaction transaction, ICollection items);
        void Complete(bool succeeded, ICollection items);
        bool MustCommit(ICollection items);
    }

    public interface IWorkBatch
    {
        void Add(IPendingWork work, object workItem);
    }

    /// <summary>
    /// Work added by a running instance; committed when the instance next goes idle or ends. A
    /// commit that throws completes the batch as failed, and the instance terminates with it.
    /// </summary>
    internal sealed class WorkBatch : IWorkBatch
    {
        private readonly List<KeyValuePair<IPendingWork, ArrayList>> _pending = new List<KeyValuePair<IPendingWork, ArrayList>>();

        public void Add(IPendingWork work, object workItem)
        {
            ArrayList items = _pending.Where(p => p.Key == work).Select(p => p.Value).FirstOrDefault();
            if (items == null)
            {
                items = new ArrayList();
                _pending.Add(new KeyValuePair<IPendingWork, ArrayList>(work, items));
            }
            items.Add(workItem);
        }

        internal void Commit()
        {
            bool succeeded = false;
            try
            {
                foreach (KeyValuePair<IPendingWork, ArrayList> pending in _pending)
                    if (pending.Key.MustCommit(pending.Value))
                        pending.Key.Commit(null, pending.Value);
                succeeded = true;
            }
            finally
            {
                foreach (KeyValuePair<IPendingWork, ArrayList> pending in _pending)
                    pending.Key.Complete(succeeded, pending.Value);
                _pending.Clear();
            }
        }
    }

    public static class WorkflowEnvironment
    {
        /// <summary>The running instance's work batch; null off a workflow thread.</summary>
        public static IWorkBatch WorkBatch
        {
            get { return WorkflowInstance.Current == null ? null : WorkflowInstance.Current.WorkBatch; }
        }
    }
}

namespace System.Workflow.Runtime.Configuration
{
    public class WorkflowRuntimeSection : ConfigurationSection
    {
        [ConfigurationProperty("Name")]
        public string Name
        {
            get { return (string)this["Name"]; }
        }
    }

    public class WorkflowRuntimeServiceElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new WorkflowRuntimeServiceElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((WorkflowRuntimeServiceElement)element).Type;
        }
    }

    /// <summary>A service, by its assembly-qualified type name.</summary>
    public class WorkflowRuntimeServiceElement : ConfigurationElement
    {
        [ConfigurationProperty("type", IsRequired = true)]
        public string Type
        {
            get { return (string)this["type"]; }
        }
    }
}
