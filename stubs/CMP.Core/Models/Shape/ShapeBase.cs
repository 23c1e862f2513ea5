// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace CMP.Core.Models.Shape
{
    /// <summary>
    /// Points, bounds and handles shared by the shapes; all in image coordinates.
    /// </summary>
    public abstract class ShapeBase : IShape
    {
        public Guid ID { get; } = Guid.NewGuid();

        public string Name { get; set; }

        public int Number { get; set; }

        public bool PointsLocked { get; set; }

        public List<CPoint> Points { get; private set; } = new List<CPoint>();

        public Rectangle Bounds
        {
            get
            {
                if (Points.Count == 0)
                    return Rectangle.Empty;

                return Rectangle.FromLTRB(Points.Min(p => p.X), Points.Min(p => p.Y), Points.Max(p => p.X), Points.Max(p => p.Y));
            }
        }

        public abstract Point[] Outline { get; }

        public abstract void AddPoint(CPoint point);

        public bool Contains(CPoint point)
        {
            var outline = Outline;
            if (outline.Length < 3)
                return false;

            using (var path = new GraphicsPath())
            {
                path.AddPolygon(outline);
                return path.IsVisible(point.ToPoint());
            }
        }

        public List<Rectangle> BoundRectangles(int size)
        {
            var bounds = Bounds;
            var xs = new[] { bounds.Left, bounds.Left + bounds.Width / 2, bounds.Right };
            var ys = new[] { bounds.Top, bounds.Top + bounds.Height / 2, bounds.Bottom };
            var column = new[] { 0, 1, 2, 2, 2, 1, 0, 0 };
            var row = new[] { 0, 0, 0, 1, 2, 2, 2, 1 };

            return Enumerable.Range(0, 8).Select(i => new Rectangle(xs[column[i]] - size / 2, ys[row[i]] - size / 2, size, size)).ToList();
        }

        public IShape Clone()
        {
            var clone = (ShapeBase)MemberwiseClone();
            clone.Points = Points.Select(p => new CPoint(p.X, p.Y)).ToList();
            return clone;
        }

        public override string ToString()
        {
            return $"{Number}. {Name}";
        }
    }
}
