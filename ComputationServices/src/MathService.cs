/*
 * Exposes integer addition as a WCF service and runs a console host that serves it alongside a
 * Mandelbrot service, each at its own address.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace ComputationServices
{
    [ServiceContract]
    public interface IMathService
    {
        [OperationContract]
        int Add(int a, int b);
    
    }


    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    internal class MathService :IMathService
    {
        // Adding two numbers.
        public int Add(int a, int b)
        {
            return a + b;
        }

    }

    internal static class Program
    {
        // Hosts both services over HTTP, with their WSDL at ?wsdl, until Enter is pressed.
        static void Main()
        {
            // Each service's address is the fixed host prefix plus the class's simple name, for
            // example ending in MathService.
            var hosts = new[] { typeof(MathService), typeof(WCFMandelbrotService.MandelbrotService) }
                .Select(type => new ServiceHost(type, new Uri("http://localhost:8080/" + type.Name))).ToList();
            foreach (var host in hosts)
            {
                // The behaviour is added before Open so that the opened host publishes metadata.
                host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
                host.Open();
            }
            Console.WriteLine("The services are running; press Enter to stop them.");
            Console.ReadLine();
            // Closes each host in the order it was opened.
            hosts.ForEach(host => host.Close());
        }
    }
}
