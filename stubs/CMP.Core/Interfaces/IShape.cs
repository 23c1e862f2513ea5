// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Models;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CMP.Core.Interfaces
{
    public interface IShape
    {
        Guid ID { get; }

        string Name { get; set; }

        int Number { get; set; }

        bool PointsLocked { get; set; }

        List<CPoint> Points { get; }

        /// <summary>
        /// Smallest rectangle holding every point; Right and Bottom are the largest X and Y.
        /// </summary>
        Rectangle Bounds { get; }

        Point[] Outline { get; }

        void AddPoint(CPoint point);

        bool Contains(CPoint point);

        /// <summary>
        /// Eight handles of the given size centred on the bounds, clockwise from the top-left
        /// corner: 0 TL, 1 top, 2 TR, 3 right, 4 BR, 5 bottom, 6 BL, 7 left.
        /// </summary>
        List<Rectangle> BoundRectangles(int size);

        IShape Clone();
    }
}
