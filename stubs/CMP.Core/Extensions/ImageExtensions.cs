// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Helpers;
using CMP.Core.Interfaces;
using CMP.Core.Models;
using CMP.Core.Models.Shape;
using CMP.Core.Models.Transform;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace CMP.Core.Extensions
{
    public static class ImageExtensions
    {
        /// <summary>
        /// The target becomes a copy of the source and the old target is disposed; a null source
        /// leaves the target as it is.
        /// </summary>
        public static void CopyFromImageTo(this IImage source, ref IImage target)
        {
            if (source == null)
                return;

            var old = target;
            target = new CMPImage(source.Bitmap);
            old?.Dispose();
        }

        /// <summary>
        /// Draws each shape's outline, scaled from originSize to the image; the selected shape in
        /// yellow with its eight handles.
        /// </summary>
        public static void Draw(this IImage image, Size originSize, List<IShape> shapes, List<Transformation> transformations, Color? shapesColor, bool applyTransformations, bool drawNames, bool fillShapes, Guid? selectedShapeId)
        {
            var scale = MathHelper.CalculateFactor(image.Size, originSize);

            using (var graphics = Graphics.FromImage(image.Bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                for (int i = 0; i < shapes.Count; i++)
                {
                    var shape = shapes[i];
                    var shapeScale = scale;
                    var transformation = applyTransformations ? transformations?.ElementAtOrDefault(i) : null;
                    if (transformation != null)
                        shapeScale = new PointF(scale.X * transformation.Scale.X, scale.Y * transformation.Scale.Y);

                    var outline = shape.Outline.Select(p => new Point((int)(p.X * shapeScale.X), (int)(p.Y * shapeScale.Y))).ToArray();
                    if (outline.Length < 2)
                        continue;

                    var selected = shape.ID == selectedShapeId;
                    var color = selected ? Color.Yellow : shapesColor ?? Color.Lime;
                    using (var pen = new Pen(color, 2))
                    using (var brush = new SolidBrush(color))
                    using (var fill = new SolidBrush(Color.FromArgb(60, color)))
                    {
                        if (fillShapes)
                            graphics.FillPolygon(fill, outline);

                        if (shape is Polygon && !shape.PointsLocked)
                            graphics.DrawLines(pen, outline);
                        else
                            graphics.DrawPolygon(pen, outline);

                        if (drawNames)
                            graphics.DrawString(shape.Name, font, brush, outline.Min(p => p.X), outline.Min(p => p.Y) - font.Height);

                        if (selected)
                        {
                            foreach (var handle in shape.BoundRectangles(10))
                                graphics.DrawRectangle(pen, (int)(handle.X * shapeScale.X), (int)(handle.Y * shapeScale.Y), (int)(handle.Width * shapeScale.X), (int)(handle.Height * shapeScale.Y));
                        }
                    }
                }
            }
        }

        public static void Draw(this IImage image, Rectangle rectangle, Color color)
        {
            using (var graphics = Graphics.FromImage(image.Bitmap))
            using (var pen = new Pen(color))
            {
                graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
            }
        }
    }
}
