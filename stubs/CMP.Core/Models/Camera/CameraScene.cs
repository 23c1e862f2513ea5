// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Extensions;
using CMP.Core.Interfaces;
using CMP.Core.Models.Transform;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ZXing;

namespace CMP.Core.Models.Camera
{
    public class CameraScene
    {
        private IImage image;
        private volatile bool isTaskRunning;
        private volatile List<ScanBarcodeResult> lastResults = new List<ScanBarcodeResult>();

        public string Name { get; set; }

        public List<IShape> Shapes { get; } = new List<IShape>();

        /// <summary>
        /// Copies of the shapes that keep their ID, so a caller may change them freely.
        /// </summary>
        public List<IShape> ClonedShapes => Shapes.Select(s => s.Clone()).ToList();

        public ImageData ImageData { get; private set; }

        public bool IsTaskRuning => isTaskRunning;

        /// <summary>
        /// Get returns a copy that the caller disposes; set keeps a copy.
        /// </summary>
        public IImage Image
        {
            get
            {
                IImage copy = null;
                image.CopyFromImageTo(ref copy);
                return copy;
            }
            set
            {
                value.CopyFromImageTo(ref image);
                ImageData = new ImageData { PixelMaxValue = PixelMaxValue(image.Bitmap) };
            }
        }

        public void AddShape(IShape shape)
        {
            shape.Number = Shapes.Count == 0 ? 1 : Shapes.Max(s => s.Number) + 1;
            Shapes.Add(shape);
        }

        /// <summary>
        /// Decodes, on a background task, every barcode inside each shape's bounds of a copy of the
        /// image, keeps the results for LastShapesScanBarcodeResults and then calls done.
        /// </summary>
        public void ScanBarcodes(IImage image, Action<List<ScanBarcodeResult>, IImage> done, bool doubleCheck)
        {
            isTaskRunning = true;
            IImage copy = null;
            image.CopyFromImageTo(ref copy);
            var shapes = Shapes.Select(s => new { s.ID, s.Bounds }).ToList();

            Task.Run(() =>
            {
                try
                {
                    var reader = new BarcodeReader();
                    reader.Options.TryHarder = doubleCheck;
                    var results = new List<ScanBarcodeResult>();

                    foreach (var shape in shapes)
                    {
                        var area = Rectangle.Intersect(shape.Bounds, new Rectangle(Point.Empty, copy.Size));
                        Result[] found = null;
                        if (area.Width > 0 && area.Height > 0)
                        {
                            using (var part = copy.Bitmap.Clone(area, PixelFormat.Format32bppArgb))
                            {
                                found = reader.DecodeMultiple(part);
                            }
                        }

                        results.Add(new ScanBarcodeResult { ShapeID = shape.ID, ResultsCount = found?.Length ?? 0, FirstBarcode = found?.FirstOrDefault()?.Text });
                    }

                    lastResults = results;
                    done(results, copy);
                }
                finally
                {
                    copy.Dispose();
                    isTaskRunning = false;
                }
            });
        }

        public List<ScanBarcodeResult> LastShapesScanBarcodeResults()
        {
            return lastResults;
        }

        /// <summary>
        /// Tracking a moved scene is not rebuilt: there are no transformations, so the shapes are
        /// drawn where they stand.
        /// </summary>
        public List<Transformation> LastShapesTransformations()
        {
            return new List<Transformation>();
        }

        private static int PixelMaxValue(Bitmap bitmap)
        {
            var data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var bytes = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            bitmap.UnlockBits(data);

            // Every fourth byte is alpha, which is no pixel value.
            int max = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                if (i % 4 != 3 && bytes[i] > max)
                    max = bytes[i];
            }

            return max;
        }
    }
}
