// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Drawing;

namespace CMP.Core.Models.Shape
{
    /// <summary>
    /// Sized by a drag: the first point is one corner, the last point the opposite corner.
    /// </summary>
    public class RectangleShape : ShapeBase
    {
        public override Point[] Outline
        {
            get
            {
                if (Points.Count == 0)
                    return new Point[0];

                var b = Bounds;
                return new[] { new Point(b.Left, b.Top), new Point(b.Right, b.Top), new Point(b.Right, b.Bottom), new Point(b.Left, b.Bottom) };
            }
        }

        public override void AddPoint(CPoint point)
        {
            if (Points.Count == 2)
                Points.RemoveAt(1);

            Points.Add(new CPoint(point.X, point.Y));
        }
    }
}
