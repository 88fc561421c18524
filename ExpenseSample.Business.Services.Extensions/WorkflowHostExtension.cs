using System;
using System.ServiceModel;
using System.Workflow.Activities;
using System.Workflow.Runtime;

namespace ExpenseSample.Business.Services.Extensions
{
    /// <summary>
    /// Extension class used to initialize <see cref="WorkflowRuntime"/> from configuration.
    /// </summary>
    public class WorkflowHostExtension : IExtension<ServiceHostBase>, IDisposable
    {
        #region Fields

        private WorkflowRuntime _runtime;
        private string _runtimeConfigSectionName;
        private string _serviceConfigSectionName;

        #endregion

        #region Properties

        public WorkflowRuntime WorkflowRuntime
        {
            get { return _runtime; }
        }

        #endregion

        #region Instance Lifecycle

        /// <summary>
        /// Public constructor of <see cref="IExtension"/>
        /// required by WCF <see cref="ServiceHost"/>
        /// </summary>
        /// <param name="runtimeConfigSectionName">Configuration Section name for <see cref="WorkflowRuntime"/></param>
        /// <param name="serviceConfigSectionName">Configuration Section name for Local Services for
        /// <see cref="WorkflowRuntime"/>
        /// </param>
        public WorkflowHostExtension(string runtimeConfigSectionName, string serviceConfigSectionName)
        {
            _runtimeConfigSectionName = runtimeConfigSectionName;
            _serviceConfigSectionName = serviceConfigSectionName;

        }

        /// <summary>
        /// Required from <see cref="IExtension"/> Interface.
        /// Attach <see cref="WorkflowHostExtension"/> to <see cref="ServiceHostBase"/>
        /// </summary>
        /// <param name="owner"></param>
        public void Attach(ServiceHostBase owner)
        {
            // Created in Attach rather than the constructor, so no runtime exists until the
            // extension joins a host.
            _runtime = new WorkflowRuntime(_runtimeConfigSectionName);
            // Handlers are wired before StartRuntime so no completion or termination is missed.
            _runtime.WorkflowCompleted += WorkflowCompleted;
            _runtime.WorkflowTerminated += WorkflowTerminated;
            // Local services must be added before StartRuntime; the runtime does not accept this
            // service once started.
            _runtime.AddService(new ExternalDataExchangeService(_serviceConfigSectionName));
            _runtime.StartRuntime();
        }

        private void WorkflowCompleted(object sender, WorkflowCompletedEventArgs e)
        {
            Console.WriteLine(string.Format("WorkflowInstance : {0} Completed!",
                e.WorkflowInstance.InstanceId));
        }


        private void WorkflowTerminated(object sender, WorkflowTerminatedEventArgs e)
        {
            Console.WriteLine(string.Format("WorkflowInstance : {0} Terminated!",
                e.WorkflowInstance.InstanceId));
            // Walks from the outer exception through each InnerException, printing one message per
            // level until the chain ends.
            for(Exception ex = e.Exception ; ex!= null; ex = ex.InnerException)
            {
                Console.WriteLine("Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Required from IExtension interface | Detach 'WorkflowHostExtension' from 'ServiceHostBase'
        /// </summary>
        /// <param name="owner"></param>
        public void Detach(ServiceHostBase owner)
        {
            // Detach or Dispose before Attach would dereference a null runtime.
            _runtime.StopRuntime();
        }


        /// <summary>
        /// Dispose of resources
        /// </summary>
        public void Dispose()
        {
            _runtime.Dispose();
        }
        #endregion
    }
}
