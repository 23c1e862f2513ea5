// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Models.Transform;
using System.Drawing;

namespace CMP.Core.Extensions
{
    public static class RectangleExtensions
    {
        public static Rectangle ApplayTransformationToRectangle(this Rectangle rectangle, Transformation transformation)
        {
            var scale = transformation.Scale;
            return new Rectangle((int)(rectangle.X * scale.X), (int)(rectangle.Y * scale.Y), (int)(rectangle.Width * scale.X), (int)(rectangle.Height * scale.Y));
        }
    }
}
