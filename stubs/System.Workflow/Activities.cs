// Stand-in for Windows Workflow Foundation 3: the activities this project uses, each run on its
// workflow instance's thread.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Configuration;

namespace System.Workflow.Activities
{
    public class SequenceActivity : CompositeActivity
    {
        internal override void Run(WorkflowInstance instance)
        {
            foreach (Activity activity in Activities)
                activity.Run(instance);
        }
    }

    public class SequentialWorkflowActivity : SequenceActivity
    {
    }

    public class EventDrivenActivity : SequenceActivity
    {
    }

    public class IfElseBranchActivity : SequenceActivity
    {
        public ActivityCondition Condition { get; set; }
    }

    /// <summary>Runs the first branch whose condition is absent or true.</summary>
    public class IfElseActivity : CompositeActivity
    {
        internal override void Run(WorkflowInstance instance)
        {
            foreach (IfElseBranchActivity branch in Activities)
            {
                if (branch.Condition == null || branch.Condition.Evaluate(branch))
                {
                    branch.Run(instance);
                    return;
                }
            }
        }
    }

    public class WhileActivity : CompositeActivity
    {
        public ActivityCondition Condition { get; set; }

        internal override void Run(WorkflowInstance instance)
        {
            while (Condition.Evaluate(this))
                foreach (Activity activity in Activities)
                    activity.Run(instance);
        }
    }

    /// <summary>Runs the EventDriven branch whose first activity happens first.</summary>
    public class ListenActivity : CompositeActivity
    {
        internal override void Run(WorkflowInstance instance)
        {
            instance.RunFirstOf(Activities);
        }
    }

    public class DelayActivity : Activity
    {
        public TimeSpan TimeoutDuration { get; set; }

        internal override void Run(WorkflowInstance instance)
        {
            instance.WaitForFirst(new Activity[] { this });
        }
    }

    public class HandleExternalEventActivity : Activity
    {
        private readonly WorkflowParameterBindingCollection _parameterBindings;

        public HandleExternalEventActivity()
        {
            _parameterBindings = new WorkflowParameterBindingCollection(this);
        }

        public Type InterfaceType { get; set; }
        public string EventName { get; set; }
        public WorkflowParameterBindingCollection ParameterBindings { get { return _parameterBindings; } }

        internal override void Run(WorkflowInstance instance)
        {
            instance.WaitForFirst(new Activity[] { this });
        }

        /// <summary>Hands the raised event's args to the "e" binding.</summary>
        internal void Receive(ExternalDataEventArgs e)
        {
            // Only the binding named "e" is filled in this stub, and the event's sender is
            // dropped, unlike WF3, which also fills a "sender" binding from the raised event.
            WorkflowParameterBinding binding = ParameterBindings["e"];
            if (binding != null)
                binding.Value = e;
        }
    }

    /// <summary>
    /// Calls MethodName on the local service that implements InterfaceType, with the parameters
    /// bound by name, and writes the result to the "(ReturnValue)" binding.
    /// </summary>
    public class CallExternalMethodActivity : Activity
    {
        private readonly WorkflowParameterBindingCollection _parameterBindings;

        public CallExternalMethodActivity()
        {
            _parameterBindings = new WorkflowParameterBindingCollection(this);
        }

        public Type InterfaceType { get; set; }
        public string MethodName { get; set; }
        public WorkflowParameterBindingCollection ParameterBindings { get { return _parameterBindings; } }

        internal override void Run(WorkflowInstance instance)
        {
            ExternalDataExchangeService exchange = instance.WorkflowRuntime.GetService<ExternalDataExchangeService>();
            object service = exchange == null ? null : exchange.GetService(InterfaceType);
            if (service == null)
                throw new InvalidOperationException("No local service implements " + InterfaceType.FullName + ".");

            MethodInfo method = InterfaceType.GetMethod(MethodName);
            object[] arguments = method.GetParameters()
                .Select(parameter => ParameterBindings[parameter.Name])
                .Select(binding => binding == null ? null : binding.Value)
                .ToArray();
            object result;
            try
            {
                result = method.Invoke(service, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            WorkflowParameterBinding returnValue = ParameterBindings["(ReturnValue)"];
            if (returnValue != null)
                returnValue.Value = result;
        }
    }

    public class PolicyActivity : Activity
    {
        public RuleSetReference RuleSetReference { get; set; }

        internal override void Run(WorkflowInstance instance)
        {
            RuleDefinitions.RunRuleSet(this, RuleSetReference.RuleSetName);
        }
    }

    /// <summary>
    /// Starts in InitialStateName; each state waits for the first of its EventDriven branches and
    /// runs it, then enters the state a SetState chose, or listens again. Entering
    /// CompletedStateName ends the workflow.
    /// </summary>
    public class StateMachineWorkflowActivity : CompositeActivity
    {
        public string InitialStateName { get; set; }
        public string CompletedStateName { get; set; }
        public ActivityCondition DynamicUpdateCondition { get; set; }

        internal string NextStateName { get; set; }

        internal override void Run(WorkflowInstance instance)
        {
            string current = InitialStateName;
            while (current != CompletedStateName)
            {
                StateActivity state = Activities.OfType<StateActivity>().Single(s => s.Name == current);
                NextStateName = null;
                // Only a state's EventDriven children take part here, unlike WF3, which also runs
                // a state's StateInitialization and StateFinalization activities on entry and exit
                // and lets states nest.
                instance.RunFirstOf(state.Activities.OfType<EventDrivenActivity>().ToList<Activity>());
                if (NextStateName != null)
                    current = NextStateName;
            }
        }
    }

    public class StateActivity : CompositeActivity
    {
    }

    public class SetStateActivity : Activity
    {
        public string TargetStateName { get; set; }

        internal override void Run(WorkflowInstance instance)
        {
            Activity machine = this;
            while (!(machine is StateMachineWorkflowActivity))
                machine = machine.Parent;
            ((StateMachineWorkflowActivity)machine).NextStateName = TargetStateName;
        }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute
    {
    }

    [Serializable]
    public class ExternalDataEventArgs : EventArgs
    {
        private readonly Guid _instanceId;

        public ExternalDataEventArgs(Guid instanceId)
        {
            _instanceId = instanceId;
        }

        public Guid InstanceId { get { return _instanceId; } }

        public bool WaitForIdle { get; set; }
    }

    /// <summary>Thrown to the raising call when the instance is not waiting for the event.</summary>
    [Serializable]
    public class EventDeliveryFailedException : InvalidOperationException
    {
        public EventDeliveryFailedException(string message) : base(message)
        {
        }
    }

    public class ExternalDataExchangeServiceSection : ConfigurationSection
    {
        [ConfigurationProperty("Services")]
        public WorkflowRuntimeServiceElementCollection Services
        {
            get { return (WorkflowRuntimeServiceElementCollection)this["Services"]; }
        }
    }

    /// <summary>
    /// Holds the local services listed in its configuration section, and routes the events of
    /// their [ExternalDataExchange] interfaces to the workflow instances the args name.
    /// </summary>
    public class ExternalDataExchangeService
    {
        private readonly List<object> _services = new List<object>();

        public ExternalDataExchangeService(string configSectionName)
        {
            ExternalDataExchangeServiceSection section = ConfigurationManager.GetSection(configSectionName) as ExternalDataExchangeServiceSection;
            if (section == null)
                throw new ArgumentException("No local services section named '" + configSectionName + "' is configured.");
            foreach (WorkflowRuntimeServiceElement element in section.Services)
                _services.Add(Activator.CreateInstance(Type.GetType(element.Type, true)));
        }

        public object GetService(Type serviceType)
        {
            return _services.FirstOrDefault(serviceType.IsInstanceOfType);
        }

        internal void Attach(WorkflowRuntime runtime)
        {
            foreach (object service in _services)
                foreach (Type contract in service.GetType().GetInterfaces())
                    if (contract.IsDefined(typeof(ExternalDataExchangeAttribute), false))
                        foreach (EventInfo e in contract.GetEvents())
                            e.AddEventHandler(service, new EventRoute(runtime, contract, e.Name).CreateHandler(e.EventHandlerType));
        }

        private sealed class EventRoute
        {
            private readonly WorkflowRuntime _runtime;
            private readonly Type _contract;
            private readonly string _eventName;

            public EventRoute(WorkflowRuntime runtime, Type contract, string eventName)
            {
                _runtime = runtime;
                _contract = contract;
                _eventName = eventName;
            }

            public Delegate CreateHandler(Type handlerType)
            {
                return Delegate.CreateDelegate(handlerType, this, GetType().GetMethod("Raise"));
            }

            public void Raise(object sender, ExternalDataEventArgs e)
            {
                _runtime.GetWorkflow(e.InstanceId).Deliver(_contract, _eventName, e);
            }
        }
    }
}

namespace System.Workflow.Activities.Rules
{
    public class RuleSetReference
    {
        public string RuleSetName { get; set; }
    }

    public class RuleConditionReference : ActivityCondition
    {
        public string ConditionName { get; set; }

        internal override bool Evaluate(Activity activity)
        {
            return RuleDefinitions.EvaluateCondition(activity, ConditionName);
        }
    }
}
