/*
 * WCF contract for a service that returns one row of Mandelbrot iteration counts per call.
 */
using System.ServiceModel;

namespace WCFMandelbrotService
{
    [ServiceContract]
    public interface IMandelbrotService
    {
        [OperationContract]
        int[] GenerateMandelbrotRow(double yp, double y, double x, double size, int pixels);
    }
}
