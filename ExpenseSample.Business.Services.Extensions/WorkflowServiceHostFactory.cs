/*
 * Builds a WCF ServiceHost for the given service type and adds a WorkflowHostExtension that reads
 * the "WorkflowRuntime" and "LocalServices" configuration sections before returning the host.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace ExpenseSample.Business.Services.Extensions
{
    /// <summary>
    /// Custom factory created to initialize configured WorkflowRuntime extension
    /// </summary>
    public class WorkflowServiceHostFactory : ServiceHostFactory   
    {
        #region Methods

        protected override ServiceHost
            CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            ServiceHost host =  new ServiceHost(serviceType, baseAddresses);
            WorkflowHostExtension extension = new WorkflowHostExtension("WorkflowRuntime", "LocalServices");
            // Adding the extension runs its Attach, which builds and starts the workflow runtime.
            host.Extensions.Add(extension);
            return host;

        }

        #endregion

        #region Methods

        public ServiceHost CreateServiceHost(Type serviceType)
        {
            // Passes an empty base-address array.
            return CreateServiceHost(serviceType, new Uri[0]);
        }

        #endregion
    }
}
