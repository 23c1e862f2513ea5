// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Drawing;

namespace CMP.Core.Models.Transform
{
    public class Transformation
    {
        public PointF Scale { get; set; } = new PointF(1, 1);
    }
}
