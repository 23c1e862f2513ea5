// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Extensions;
using CMP.Core.Interfaces;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CMP.Core.Windows.Controls
{
    /// <summary>
    /// Paints its image fitted to the control, times the zoom, around a centre point of the image.
    /// </summary>
    public class CMPImageBox : Control
    {
        private readonly Button buttonZoomIn = new Button { Text = "+", Location = new Point(2, 2), Size = new Size(26, 26) };
        private readonly Button buttonZoomOut = new Button { Text = "-", Location = new Point(30, 2), Size = new Size(26, 26) };
        private readonly Button buttonFullImage = new Button { Text = "[ ]", Location = new Point(58, 2), Size = new Size(26, 26) };
        private IImage image;
        private float zoom = 1;
        private PointF center;
        private bool showZoomButtons = true;
        private bool showFullImageButton = true;

        public CMPImageBox()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            buttonZoomIn.Click += (s, e) => SetZoom(zoom * 1.5f);
            buttonZoomOut.Click += (s, e) => SetZoom(zoom / 1.5f);
            buttonFullImage.Click += (s, e) => SetZoom(1);
            Controls.AddRange(new Control[] { buttonZoomIn, buttonZoomOut, buttonFullImage });
        }

        /// <summary>
        /// The setter keeps a copy.
        /// </summary>
        public IImage Image
        {
            get { return image; }
            set
            {
                value.CopyFromImageTo(ref image);
                Invalidate();
            }
        }

        /// <summary>
        /// When true, the whole image is always shown.
        /// </summary>
        public bool FullImage { get; set; }

        public bool ShowZoomButtons
        {
            get { return showZoomButtons; }
            set { showZoomButtons = buttonZoomIn.Visible = buttonZoomOut.Visible = value; }
        }

        public bool ShowFullImageButton
        {
            get { return showFullImageButton; }
            set { showFullImageButton = buttonFullImage.Visible = value; }
        }

        /// <summary>
        /// The visible part of the image, in image coordinates.
        /// </summary>
        public Rectangle PortView => Rectangle.Round(RectangleF.Intersect(View, new RectangleF(PointF.Empty, image?.Size ?? Size.Empty)));

        public Point CenterView
        {
            get { return Point.Round(center); }
            set
            {
                center = value;
                Invalidate();
            }
        }

        private float ImageScale => image == null || image.IsEmpty ? 1 : Math.Min(Width / (float)image.Width, Height / (float)image.Height) * (FullImage ? 1 : zoom);

        private RectangleF View
        {
            get
            {
                var scale = ImageScale;
                var size = new SizeF(Width / scale, Height / scale);
                if (image == null)
                    return new RectangleF(PointF.Empty, size);

                var x = Clamp(center.X, size.Width, image.Width);
                var y = Clamp(center.Y, size.Height, image.Height);
                return new RectangleF(x - size.Width / 2, y - size.Height / 2, size.Width, size.Height);
            }
        }

        public Point CalculatePointToOriginImage(Point point)
        {
            var view = View;
            var scale = ImageScale;
            return new Point((int)(view.X + point.X / scale), (int)(view.Y + point.Y / scale));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image == null || image.IsEmpty)
                return;

            var view = View;
            var scale = ImageScale;
            e.Graphics.DrawImage(image.Bitmap, -view.X * scale, -view.Y * scale, image.Width * scale, image.Height * scale);
        }

        /// <summary>
        /// A centre that keeps the view inside the image, or the image's middle when the view is
        /// wider than the image.
        /// </summary>
        private static float Clamp(float centre, float visible, int total)
        {
            return visible >= total ? total / 2f : Math.Max(visible / 2, Math.Min(total - visible / 2, centre));
        }

        private void SetZoom(float value)
        {
            var view = View;
            center = new PointF(view.X + view.Width / 2, view.Y + view.Height / 2);
            zoom = Math.Max(1, value);
            Invalidate();
        }
    }
}
