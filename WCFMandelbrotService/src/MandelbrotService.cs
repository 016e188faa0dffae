/*
 * Computes one image row per call by mapping each pixel column to a complex point around the
 * centre (x, y) and returning its iteration count as the colour.
 */
using System.ServiceModel;

namespace WCFMandelbrotService
{
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class MandelbrotService : IMandelbrotService
    {
        public int[] GenerateMandelbrotRow(double yp, double y, double x, double size, int pixels)
        {
            var row = new int[pixels];
            for (int xp = 0; xp < pixels; ++xp)
                row[xp] = MandelbrotColor(yp, xp, y, x, size, pixels);
            return row;
        }

        private int MandelbrotColor(double yp, double xp, double y, double x, double size, int pixels)
        {
            // pixels / 2 is integer division; with pixels 4 and size 2, xp 0 gives Cx = x + 2 * (0
            // - 2) / 4 = x - 1.
            double Cy = y + size * (yp - pixels / 2) / pixels;
            double Cx = x + size * (xp - pixels / 2) / pixels;
            y = Cy; x = Cx;
            double y2 = y * y;
            double x2 = x * x;
            int color = 1;
            
            // Iteration stops once |z|² exceeds 4 or the count reaches 69887, so points that never
            // escape return 69887.
            while (y2 + x2 <= 4.0 && color < 69887)
            {
                y = 2.0 * x * y + Cy;
                x = x2 - y2 + Cx;
                y2 = y * y;
                x2 = x * x;
                ++color;
            }
            return color;
        }
    }
}
