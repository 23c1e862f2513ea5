// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Interfaces;
using CMP.Core.Models;
using CMP.Core.Models.Camera;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CMP.Core.Windows.Controls.Shapes
{
    /// <summary>
    /// Lists the shapes of its scene and edits the selected one; points are in image coordinates.
    /// </summary>
    public class ShapesControl : UserControl
    {
        private readonly ListBox listBoxShapes = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private CameraScene scene;

        public ShapesControl()
        {
            Controls.Add(listBoxShapes);
        }

        public event EventHandler DataChanged;

        public CameraScene Scene
        {
            get { return scene; }
            set
            {
                scene = value;
                BindData(0);
            }
        }

        public IShape SelectedShape
        {
            get { return listBoxShapes.SelectedItem as IShape; }
            private set { listBoxShapes.SelectedIndex = value == null ? -1 : listBoxShapes.Items.IndexOf(value); }
        }

        /// <summary>
        /// Fills the list again and selects the shape of that number.
        /// </summary>
        public void BindData(int number)
        {
            listBoxShapes.Items.Clear();
            if (scene == null)
                return;

            listBoxShapes.Items.AddRange(scene.Shapes.ToArray());
            SelectedShape = scene.Shapes.FirstOrDefault(s => s.Number == number);
        }

        public void ProcessAddUIPoint(CPoint point)
        {
            SelectedShape.AddPoint(point);
            OnDataChanged();
        }

        /// <summary>
        /// Keeps the selection when the point is on one of its handles, else selects the shape
        /// under the point, or none.
        /// </summary>
        public void ProcessSelectShape(CPoint point)
        {
            var selected = SelectedShape;
            if (selected == null || !selected.BoundRectangles(10).Any(r => r.Contains(point.ToPoint())))
                SelectedShape = scene?.Shapes.LastOrDefault(s => s.Contains(point));
        }

        public void ProcessLockPoints()
        {
            SelectedShape.PointsLocked = true;
            OnDataChanged();
        }

        public void ProcessMoveShape(int dx, int dy)
        {
            foreach (var point in SelectedShape.Points)
            {
                point.X += dx;
                point.Y += dy;
            }

            OnDataChanged();
        }

        public void ProcessChangeShapeWidth(int fromX, int toX)
        {
            var bounds = SelectedShape.Bounds;
            foreach (var point in SelectedShape.Points)
                point.X = Stretch(point.X, fromX, toX, bounds.Left, bounds.Right);

            OnDataChanged();
        }

        public void ProcessChangeShapeHeight(int fromY, int toY)
        {
            var bounds = SelectedShape.Bounds;
            foreach (var point in SelectedShape.Points)
                point.Y = Stretch(point.Y, fromY, toY, bounds.Top, bounds.Bottom);

            OnDataChanged();
        }

        /// <summary>
        /// The edge nearer from moves by to minus from and the other edge stays; the values between
        /// keep their place relative to both.
        /// </summary>
        private static int Stretch(int value, int from, int to, int low, int high)
        {
            var moving = Math.Abs(from - low) <= Math.Abs(from - high) ? low : high;
            var staying = moving == low ? high : low;
            if (moving == staying)
                return value + to - from;

            return staying + (int)Math.Round((value - staying) * (double)(moving + to - from - staying) / (moving - staying));
        }

        private void OnDataChanged()
        {
            DataChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
