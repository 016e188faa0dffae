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
            // In an unchecked context, an overflowing sum wraps around, so int.MaxValue + 1
            // returns int.MinValue.
            return a + b;
        }

    }
}
