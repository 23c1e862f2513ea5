// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Drawing;

namespace CMP.Core.Models
{
    public class CPoint
    {
        public CPoint()
        {
        }

        public CPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }

        public int Y { get; set; }

        public void Set(Point point)
        {
            X = point.X;
            Y = point.Y;
        }

        public void Set(CPoint point)
        {
            X = point.X;
            Y = point.Y;
        }

        public Point ToPoint()
        {
            return new Point(X, Y);
        }
    }
}
