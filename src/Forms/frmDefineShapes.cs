/*
 * Shows a camera's live feed or its scene's source image in a zoomable preview with the scene's
 * shapes drawn on top, lets the user draw, select, move and resize those shapes with the mouse,
 * and keeps a small overview image that steers the preview's visible area. After the form is
 * shown, Init binds the scene and starts a 50 ms timer. Each tick copies the capture's full and
 * small frames into reused image fields, rescans barcodes and redraws both views. The IsProcessing
 * flag marks a tick in progress; the define-image button and the overview panning wait until it
 * clears before touching the images or the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CMP.Core.Interfaces;
using CMP.Core.Windows.Forms;
using CMP.Core.Windows.Session;
using CMP.Core.Models.Camera;
using CMP.Core.Extensions;
using CMP.Core.Windows.Extensions;
using CMP.Core.Models;
using System.Drawing;
using CMP.Core.Helpers;

namespace CaptureStartPoint.Forms
{
    public partial class frmDefineShapes : CMP.Core.Windows.Forms.frmBase
    {
        /// <summary>
        /// Latest full-size frame, overwritten on every tick and used by the drawing, panning and
        /// source-image code.
        /// </summary>
        IImage liveImage;
        /// <summary>
        /// Frame handed to the scene's barcode scan; seeded from the first frame and refreshed
        /// before each scan.
        /// </summary>
        IImage compareImage;

        /// <summary>
        /// Image that shapes are drawn onto and that the preview shows; a live copy or the scene
        /// image, depending on LivePreview.
        /// </summary>
        IImage displayImage;
        IImage liveSmallImage;

        /// <summary>
        /// Both points are in source-image coordinates, not control coordinates; downPoint moves
        /// forward after each applied move or resize, so every step applies only the change since
        /// the last one.
        /// </summary>
        CPoint downPoint = new CPoint();
        CPoint lastPoint = new CPoint();

        /// <summary>
        /// Each async helper below has its own busy flag and drops calls made while one is still
        /// pending, so fast mouse events cannot pile up.
        /// </summary>
        bool smallImageMouseDown = false;
        bool isMovingPortView = false;

        bool mouseDown = false;

        bool checkingMove = false;
        bool checkingCursor = false;

        bool LivePreview { get; set; }

        public frmDefineShapes(CMP.Core.Models.Camera.Camera camera, CameraScene scene)
        {
            Camera = camera;
            Scene = scene;

            InitializeComponent();
            // Kept off until Init has bound the scene, so a tick never runs before Scene is shown
            // in shapesControl.
            timerCamera.Enabled = false;

            Translate();
            Style();

            pictureBox1.Image = CMP.Core.Windows.Helpers.VersionHelper.VersionLogo;

            NeedPassword = true;
            DisableCloseEvents = false;
        }


        private CMP.Core.Models.Camera.Camera Camera { get; }

        private CameraScene Scene { get; }

        private bool IsProcessing { get; set; }


        private async void Init()
        {
            // Adds the camera and scene names to the title; called from OnShown, so this runs only
            // after the form is shown.
            Text = $"{Text} - {StringExtensions.T("Camera")}: {Camera.Name} - {StringExtensions.T("Scene")}: {Scene.Name}";

            await Task.Delay(100);
            // The delay lets the shown form settle before shapesControl gets the scene and the
            // timer starts.
            shapesControl.Scene = Scene;

            timerCamera.Enabled = true;
        }

        private void Style()
        {

        }


        private void Translate()
        {
            TranslateForm();
        }

        private void timerCamera_Tick(object sender, EventArgs e)
        {
            // Drops a tick while the previous one is still running or after the timer was stopped.
            if (IsProcessing || !timerCamera.Enabled)
                return;

            IsProcessing = true;
            // Finds this camera's capture in the session; when there is none, Value is the
            // default, null, and nothing is drawn this tick.
            var camCapture = Session.CamerasVideoCaptures?.SingleOrDefault(x => x.Key == Camera).Value;

            if (camCapture != null)
            {
                using (var img = camCapture.Image)
                {
                    img.CopyFromImageTo(ref liveImage);
                }

                // Only seeds compareImage from the first frame; DisplayImageAndShapes refreshes it
                // before each scan.
                if (compareImage == null)
                {
                    liveImage.CopyFromImageTo(ref compareImage);
                }

                using (var small = camCapture.SmallImage)
                {
                    small.CopyFromImageTo(ref liveSmallImage);
                }
                {
                    if (liveImage != null && !liveImage.IsEmpty)
                    {
                        // Stores the frame size as the global maximum image size whenever it
                        // changes, e.g. a 1920-wide frame sets MaxImageWidth to 1920.
                        if (liveImage?.Width > 0 && CMP.Core.Windows.Helpers.GeneralSettingsHelper.MaxImageWidth != liveImage?.Width)
                            CMP.Core.Windows.Helpers.GeneralSettingsHelper.MaxImageWidth = liveImage.Width;

                        if (liveImage?.Height > 0 && CMP.Core.Windows.Helpers.GeneralSettingsHelper.MaxImageHeight != liveImage?.Height)
                            CMP.Core.Windows.Helpers.GeneralSettingsHelper.MaxImageHeight = liveImage.Height;


                        if (LivePreview)
                        {
                            liveImage.CopyFromImageTo(ref displayImage);
                        }
                        else
                        {
                            // Without live preview the scene's stored image is shown instead,
                            // resized to the live frame size so shapes and transformations line up
                            // with live coordinates.
                            using (IImage scSource = Scene?.Image)
                            {
                                if (scSource?.Size != liveImage?.Size)
                                {
                                    using (var cutSource = scSource?.Resize(liveImage.Width, liveImage.Height))
                                    {
                                        cutSource.CopyFromImageTo(ref displayImage);
                                    }
                                }
                                else
                                {
                                    scSource.CopyFromImageTo(ref displayImage);
                                }
                            }
                        }

                        DisplayImageAndShapes();
                        DisplaySmallImageAndShapes();
                    }

                    lblMessage.Text = $"{StringExtensions.T("Image resolution")}: {liveImage?.Size}, ({camCapture.BitSize}), {StringExtensions.T("Max pixel value")}: {Scene?.ImageData?.PixelMaxValue} ";
                }
            }

            // Cleared last, so waiting callers resume only after both views have been redrawn.
            IsProcessing = false;
        }

        private void DisplayImageAndShapes()
        {
            // A scan starts only when the scene is not already running one; its callback does
            // nothing, and the results are read back below through LastShapesScanBarcodeResults.
            if (Scene != null && !Scene.IsTaskRuning)
            {
                liveImage.CopyFromImageTo(ref compareImage);

                Scene?.ScanBarcodes(compareImage, (c, img) => { }, CMP.Core.Windows.Helpers.GeneralSettingsHelper.DoubleCheckLink);
            }

            var liveShapesTransformations = Scene?.LastShapesTransformations();
            var shapesScanBarcodesResults = Scene?.LastShapesScanBarcodeResults();

            // Draws cloned shapes, so the barcode names set below change only the copies, not the
            // scene's shapes.
            var drawableShapes = Scene?.ClonedShapes ?? new List<CMP.Core.Interfaces.IShape>();
            drawableShapes.ForEach(x =>
            {
                // Each shape is labelled with the first barcode from its scan result, or
                // "No-Barcode" when it has no result or zero results.
                var scan = shapesScanBarcodesResults.SingleOrDefault(y => y.ShapeID == x.ID);

                if (scan != null && scan.ResultsCount > 0)
                    x.Name = scan.FirstBarcode;
                else
                    x.Name = StringExtensions.T("No-Barcode");
            });

            // Passes the selected shape's ID to Draw along with the latest transformations;
            // LivePreview is passed through as well.
            displayImage.Draw(displayImage.Size, drawableShapes, liveShapesTransformations, null, LivePreview, true, false, shapesControl?.SelectedShape?.ID);

            imageBoxPreview.Image = displayImage;
        }

        /// <summary>
        /// Builds the overview: the small frame resized to the box, the shapes drawn in full-image
        /// coordinates, and a red frame for the part that the preview shows.
        /// </summary>
        private void DisplaySmallImageAndShapes()
        {
            if (liveImage != null && !liveImage.IsEmpty)
            {
                using (var smallImage = liveSmallImage?.Resize(imageBoxSmall.Size.Width, imageBoxSmall.Size.Height))
                {
                    if (smallImage != null && !smallImage.IsEmpty)
                    {
                        // Ratio between the box and the full frame, used to map the preview's
                        // PortView from full-image into overview coordinates.
                        var factor = MathHelper.CalculateFactor(imageBoxSmall.Size, liveImage.Size);
                        smallImage.Draw(liveImage.Size, Scene.Shapes, null, null, false, false, false, shapesControl.SelectedShape?.ID);

                        var df = CMP.Core.Extensions.RectangleExtensions.ApplayTransformationToRectangle(imageBoxPreview.PortView, new CMP.Core.Models.Transform.Transformation() { Scale = factor });

                        // The red frame is drawn only when the mapped view is narrower or shorter
                        // than the box, that is, when the preview shows just part of the image.
                        if (df.Width < imageBoxSmall.Size.Width || df.Height < imageBoxSmall.Size.Height)
                        {
                            if (smallImage != null)
                            {
                                smallImage.Draw(df, Color.Red);
                            }
                        }

                        imageBoxSmall.Image = smallImage;
                    }
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Saves the session first, then stops the timer and frees the frame buffers and image
            // boxes; each block swallows its own errors so one failure does not stop the rest.
            Session.WriteSession();

            base.OnClosed(e);
            timerCamera.Enabled = false;

            try
            {
                liveImage?.Dispose();
                liveImage = null;

                liveSmallImage?.Dispose();
                liveSmallImage = null;

                displayImage?.Dispose();

                displayImage = null;

                compareImage?.Dispose();
                compareImage = null;
            }
            catch { }

            try
            {
                imageBoxPreview?.Dispose();
            }
            catch { }

            try
            {
                imageBoxSmall?.Dispose();
            }
            catch { }
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Init then waits a further 100 ms of its own before starting the timer.
            await Task.Delay(100);

            Init();
        }


        private async void extendedButtonDefineImage_Click(object sender, EventArgs e)
        {
            if (liveImage != null)
            {
                if (dlgMessageBox.ShowMessage(StringExtensions.T("Change source image"), StringExtensions.T("Are you want to change the source image to last captured image?"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Waits for a running tick to finish so liveImage is not replaced while it is
                    // assigned to the scene.
                    while (IsProcessing)
                    {
                        await Task.Delay(1);
                    }

                    Scene.Image = liveImage;
                }
            }
        }

        private void extendedButtonNewShape_Click(object sender, EventArgs e)
        {
            using (dlgAddShape dlg = new dlgAddShape())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var newShape = dlg.Shape;

                    // The new shape is saved to the session straight away, then shapesControl
                    // rebinds and is given the new shape's Number.
                    Scene.AddShape(newShape);
                    Session.WriteSession();

                    shapesControl.BindData(newShape.Number);
                }
            }
        }

        /// <summary>
        /// The button shows the action of the next click: "Stop Preview" while live preview is on,
        /// "Live Preview" while it is off.
        /// </summary>
        private void extendedButtonPlayPause_Click(object sender, EventArgs e)
        {
            if (LivePreview)
            {
                extendedButtonPlayPause.Text = StringExtensions.T("Live Preview");
                extendedButtonPlayPause.Image = CMP.Core.Windows.Helpers.ResourceHelper.Media_Play_32;
            }
            else
            {
                extendedButtonPlayPause.Text = StringExtensions.T("Stop Preview");
                extendedButtonPlayPause.Image = CMP.Core.Windows.Helpers.ResourceHelper.Media_Pause_32;
            }

            LivePreview = !LivePreview;
        }



        private void shapesControl_DataChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking or dragging on the overview centres the preview on that spot.
        /// </summary>
        private void imageBoxSmall_MouseDown(object sender, MouseEventArgs e)
        {
            smallImageMouseDown = true;
            movePortViewTo(e.Location);
        }

        private void imageBoxSmall_MouseMove(object sender, MouseEventArgs e)

        {
            if (smallImageMouseDown)
            {
                movePortViewTo(e.Location);
            }
        }

        private void imageBoxSmall_MouseUp(object sender, MouseEventArgs e)
        {
            smallImageMouseDown = false;
        }

        /// <summary>
        /// Maps a point in overview-box coordinates to full-image coordinates and centres the
        /// preview there; calls that arrive while one is waiting for a tick are dropped, not
        /// queued.
        /// </summary>
        private async void movePortViewTo(Point p)
        {
            if (isMovingPortView)
                return;

            isMovingPortView = true;

            while (IsProcessing)
            {
                await Task.Delay(1);
            }

            if (liveImage != null && !liveImage.Size.IsEmpty)
            {
                var factor = MathHelper.CalculateFactor(liveImage.Size, imageBoxSmall.Size);

                // Example, if the factor is the full size over the box size: a 2100x1500 frame
                // with a 210x150 box gives 10 and 10, so a click at (21,15) centres the preview on
                // (210,150).
                var pt = new Point((int)(factor.X * p.X), (int)(factor.Y * p.Y));

                imageBoxPreview.CenterView = pt;
            }

            isMovingPortView = false;
        }

        private void imageBoxPreview_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;

                // Control coordinates become source-image coordinates so they match the shapes.
                downPoint.Set(imageBoxPreview.CalculatePointToOriginImage(e.Location));
                lastPoint.Set(downPoint);

                // An unlocked selected shape gets the click as a new point; otherwise the click
                // goes to shape selection.
                if (shapesControl.SelectedShape != null)
                {
                    if (!shapesControl.SelectedShape.PointsLocked)
                    {
                        shapesControl.ProcessAddUIPoint(downPoint);
                    }
                    else
                    {
                        shapesControl.ProcessSelectShape(downPoint);
                    }
                }
                else
                {
                    shapesControl.ProcessSelectShape(downPoint);
                }
            }
        }

        private void imageBoxPreview_MouseUp(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                lastPoint.Set(imageBoxPreview.CalculatePointToOriginImage(e.Location));

                // Non-polygon shapes are locked when the button is released, so one drag defines
                // them; polygons stay unlocked and collect one point per click.
                if (shapesControl.SelectedShape != null && !shapesControl.SelectedShape.PointsLocked && !(shapesControl.SelectedShape is CMP.Core.Models.Shape.Polygon))
                {
                    shapesControl.ProcessLockPoints();
                }
            }

            mouseDown = false;
        }

        private void imageBoxPreview_MouseMove(object sender, MouseEventArgs e)
        {
            lastPoint.Set(imageBoxPreview.CalculatePointToOriginImage(e.Location));

            checkCursor();

            if (mouseDown)
            {
                checkMove();
            }
        }


        /// <summary>
        /// Runs at most once every 5 ms during a drag. An unlocked non-polygon gets the current
        /// point, so the shape follows the drag. A locked shape is moved when the drag started
        /// inside it, or resized when it started on one of its handle rectangles.
        /// </summary>
        private async void checkMove()
        {
            if (checkingMove)
                return;

            checkingMove = true;

            await Task.Delay(5);

            if (shapesControl.SelectedShape != null)
            {
                if (!shapesControl.SelectedShape.PointsLocked && !(shapesControl.SelectedShape is CMP.Core.Models.Shape.Polygon))
                {
                    shapesControl.ProcessAddUIPoint(lastPoint);
                }

                if (shapesControl.SelectedShape.PointsLocked)
                {
                    if (shapesControl.SelectedShape.Contains(downPoint))
                    {
                        // Moves by the change since the last step, e.g. down (100,50) and last
                        // (104,47) move the shape by (4,-3).
                        shapesControl.ProcessMoveShape((lastPoint.X - downPoint.X), (lastPoint.Y - downPoint.Y));

                        downPoint.Set(lastPoint);
                    }
                    else
                    {
                        // Handle index layout shared with checkCursor: even indexes change width
                        // and height, 1 and 5 change height only, 3 and 7 change width only; if
                        // several handles hold the point, the last one wins.
                        var res = shapesControl.SelectedShape.BoundRectangles(10);

                        int change = 0; // 1 w &&3 h  .. 2 h&&3 w
                        int idx = 0;


                        res.ForEach(x =>
                        {
                            if (x.Contains(downPoint.ToPoint()))
                            {
                                if (idx % 2 == 0)
                                    change = 3;
                                else if (idx == 1 || idx == 5)
                                    change = 2;
                                else if (idx == 3 || idx == 7)
                                    change = 1;
                            }

                            idx++;
                        });

                        if (change > 0)
                        {
                            if (change == 1 || change == 3)
                                shapesControl.ProcessChangeShapeWidth(downPoint.X, lastPoint.X);

                            if (change == 2 || change == 3)
                                shapesControl.ProcessChangeShapeHeight(downPoint.Y, lastPoint.Y);

                            downPoint.Set(lastPoint);
                        }
                    }
                }
            }

            checkingMove = false;
        }

        /// <summary>
        /// Sets the preview cursor at most once every 50 ms, and only for a locked selected shape:
        /// SizeAll inside it, a resize arrow on a handle, Default anywhere else.
        /// </summary>
        private async void checkCursor()
        {
            if (checkingCursor)
                return;

            checkingCursor = true;

            await Task.Delay(50);

            var cursor = true;

            if (shapesControl.SelectedShape != null && shapesControl.SelectedShape.PointsLocked)
            {
                if (shapesControl.SelectedShape.Contains(lastPoint))
                {
                    imageBoxPreview.Cursor = Cursors.SizeAll;
                    cursor = false;
                }
                else
                {
                    var res = shapesControl.SelectedShape.BoundRectangles(10);

                    int change = 0; // 1=w, 2=h, 3= nw-se , 4 ne-sw
                    int idx = 0;


                    res.ForEach(x =>
                    {
                        if (x.Contains(lastPoint.ToPoint()))
                        {
                            // Even indexes get a diagonal arrow (0 and 4 NWSE, 2 and 6 NESW); 1
                            // and 5 get a vertical arrow and 3 and 7 a horizontal one.
                            if (idx == 0 || idx == 4)
                                change = 3;
                            if (idx == 2 || idx == 6)
                                change = 4;
                            if (idx == 1 || idx == 5)
                                change = 2;
                            if (idx == 3 || idx == 7)
                                change = 1;
                        }

                        idx++;
                    });

                    if (change > 0)
                    {
                        if (change == 1)
                        {
                            imageBoxPreview.Cursor = Cursors.SizeWE;
                            cursor = false;
                        }
                        if (change == 2)
                        {
                            imageBoxPreview.Cursor = Cursors.SizeNS;
                            cursor = false;
                        }
                        if (change == 3)
                        {
                            imageBoxPreview.Cursor = Cursors.SizeNWSE;
                            cursor = false;
                        }
                        if (change == 4)
                        {
                            imageBoxPreview.Cursor = Cursors.SizeNESW;
                            cursor = false;
                        }
                    }
                }
            }

            if (cursor)
                imageBoxPreview.Cursor = Cursors.Default;

            checkingCursor = false;
        }
    }
}
