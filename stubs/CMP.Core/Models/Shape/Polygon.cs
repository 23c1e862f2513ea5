// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Drawing;
using System.Linq;

namespace CMP.Core.Models.Shape
{
    /// <summary>
    /// Takes a corner per click and locks when a click lands on its first corner.
    /// </summary>
    public class Polygon : ShapeBase
    {
        public override Point[] Outline => Points.Select(p => p.ToPoint()).ToArray();

        public override void AddPoint(CPoint point)
        {
            if (Points.Count >= 3 && new Rectangle(Points[0].X - 5, Points[0].Y - 5, 10, 10).Contains(point.ToPoint()))
                PointsLocked = true;
            else
                Points.Add(new CPoint(point.X, point.Y));
        }
    }
}
