// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Drawing;

namespace CMP.Core.Helpers
{
    public static class MathHelper
    {
        /// <summary>
        /// How many units of size a make one unit of size b, in X and in Y.
        /// </summary>
        public static PointF CalculateFactor(Size a, Size b)
        {
            return new PointF(a.Width / (float)b.Width, a.Height / (float)b.Height);
        }
    }
}
