using System;
using System.ServiceModel.Description;
using System.Threading;
using ExpenseSample.Business.Services;
using ExpenseSample.Business.Services.Extensions;

namespace ExpenseSample.ServiceHost
{
    /// <summary>
    /// Hosts ExpenseService, with its workflow runtime, at the endpoints of the configuration.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (var host = new WorkflowServiceHostFactory().CreateServiceHost(typeof(ExpenseService)))
            {
                host.Open();
                foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                    Console.WriteLine("ExpenseService listening at " + endpoint.Address);
                Console.WriteLine("Stop with Ctrl+C.");
                // Runs until the process is stopped, with or without console input.
                new ManualResetEvent(false).WaitOne();
            }
        }
    }
}
