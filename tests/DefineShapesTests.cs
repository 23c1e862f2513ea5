/*
 * Checks frmDefineShapes from two sides: a barcode being read inside one shape of a scene and not
 * inside another, and mouse drags that draw, move and widen a rectangle on the preview. The first
 * test writes a generated Code 128 picture as the data folder's camera.png and deletes
 * session.xml, so StartInitVersion builds a fresh session whose one camera and scene start from
 * that picture. The second builds a camera and scene in memory with no capture. Mouse input is
 * replayed by calling the form's preview handlers by name with made-up MouseEventArgs.
 */
using CaptureStartPoint.Forms;
using CMP.Core.Models;
using CMP.Core.Models.Camera;
using CMP.Core.Models.Shape;
using CMP.Core.Windows.Controls.Shapes;
using CMP.Core.Windows.Helpers;
using CMP.Core.Windows.Session;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZXing;
using ZXing.Common;

namespace CaptureStartPoint.Tests
{
    public class DefineShapesTests
    {
        /// <summary>
        /// A rectangle given by two opposite corners, already locked as a drawn rectangle becomes
        /// after its first drag.
        /// </summary>
        private static RectangleShape LockedRectangle(int left, int top, int right, int bottom)
        {
            return new RectangleShape { Name = "Shape", PointsLocked = true, Points = { new CPoint(left, top), new CPoint(right, bottom) } };
        }

        [Fact]
        public void TimerScanGivesTheCodeOfTheShapeOverTheBarcodeAndNoneElsewhere()
        {
            // The code, asked for at 260 by 90 and drawn at (40, 40), covers about x 40 to 300 and
            // y 40 to 130: inside overCode's 20 to 360 by 20 to 160, and well clear of overBlank's
            // 400 to 600 by 300 to 450, which stays white.
            var writer = new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = new EncodingOptions { Width = 260, Height = 90 } };
            Directory.CreateDirectory(StartupHelper.DataFolder);
            using (var frame = new Bitmap(640, 480))
            {
                using (var graphics = Graphics.FromImage(frame))
                using (var code = writer.Write("CSP-12345"))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawImage(code, 40, 40);
                }

                frame.Save(Path.Combine(StartupHelper.DataFolder, "camera.png"), ImageFormat.Png);
            }

            // Without session.xml, ReadSession takes its first-start path and makes the scene
            // image from the camera.png just written.
            File.Delete(Path.Combine(StartupHelper.DataFolder, "session.xml"));
            Assert.True(StartupHelper.StartInitVersion());
            var camera = Session.CamerasVideoCaptures.Keys.First();
            var scene = camera.Scenes[0];
            var overCode = LockedRectangle(20, 20, 360, 160);
            var overBlank = LockedRectangle(400, 300, 600, 450);
            scene.AddShape(overCode);
            scene.AddShape(overBlank);

            FormsHelper.UseFormsContext();
            using (var form = new frmDefineShapes(camera, scene))
            {
                form.Show();
                // Scan results appear only after the form has run for a while, so they are polled
                // until one names overCode.
                Assert.True(FormsHelper.WaitFor(() => scene.LastShapesScanBarcodeResults().Any(r => r.ShapeID == overCode.ID)));

                var results = scene.LastShapesScanBarcodeResults();
                Assert.Equal("CSP-12345", results.Single(r => r.ShapeID == overCode.ID).FirstBarcode);
                Assert.Equal(0, results.Single(r => r.ShapeID == overBlank.ID).ResultsCount);
                form.Close();
            }
        }

        /// <summary>
        /// The whole offset goes in a single move, then a pause before the button is released;
        /// WaitFor with a condition that never holds serves only as that pause.
        /// </summary>
        private static void Drag(Form form, Point from, Point to)
        {
            FormsHelper.Call(form, "imageBoxPreview_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            FormsHelper.Call(form, "imageBoxPreview_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            FormsHelper.WaitFor(() => false, 100);
            FormsHelper.Call(form, "imageBoxPreview_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        [Fact]
        public void MouseDrawsMovesAndWidensARectangle()
        {
            // A camera without a capture leaves the preview without a picture, so the points of
            // the control are those of the image.
            var camera = new Camera { Name = "Camera" };
            var scene = new CameraScene { Name = "Scene" };
            camera.Scenes.Add(scene);
            var shape = new RectangleShape { Name = "Drawn" };

            FormsHelper.UseFormsContext();
            using (var form = new frmDefineShapes(camera, scene))
            {
                form.Show();
                var shapesControl = FormsHelper.Field<ShapesControl>(form, "shapesControl");
                // The scene is bound to the shapes control only once the form has started, so the
                // shape is added after that.
                Assert.True(FormsHelper.WaitFor(() => shapesControl.Scene == scene));
                scene.AddShape(shape);
                // Rebinding with the new shape's number selects it, so the first drag adds its
                // points to this shape.
                shapesControl.BindData(shape.Number);

                // Down at (50, 40) and up at (150, 100) give the two corners and lock the points.
                Drag(form, new Point(50, 40), new Point(150, 100));
                Assert.True(shape.PointsLocked);
                Assert.Equal(Rectangle.FromLTRB(50, 40, 150, 100), shape.Bounds);

                // (100, 70) lies inside the shape and on no handle, so the drag moves it by (10,
                // 5): 50 to 60, 40 to 45, 150 to 160 and 100 to 105.
                Drag(form, new Point(100, 70), new Point(110, 75));
                Assert.Equal(Rectangle.FromLTRB(60, 45, 160, 105), shape.Bounds);

                // The right-hand handle lies across the right edge, at x 160.
                Drag(form, new Point(162, 75), new Point(182, 75));
                // From x 162 the right edge is nearer (2 away against 102), so, as ShapesControl's
                // stretch works, 160 moves by 20 to 180 while 60 stays, and the top and bottom
                // keep their places.
                Assert.Equal(Rectangle.FromLTRB(60, 45, 180, 105), shape.Bounds);
                form.Close();
            }
        }
    }
}
