/*
 * The program's main window offers three actions on the first camera and its first scene: editing
 * the scene's shapes, browsing the database, and taking a manual capture that is scanned, saved
 * and stored. Once the form is shown, every key or mouse-button press in the program restarts
 * TerminateHelper. When TerminateHelper raises TerminateApplication, the form closes itself. The
 * filter, the handler and the helper are set up in OnShown and undone in reverse order in
 * OnClosed.
 */
using CaptureStartPoint.Forms;
using CaptureStartPoint.Helpers;
using CMP.Core.Windows.Extensions;
using CMP.Core.Windows.Forms;
using CMP.Core.Windows.Helpers;
using CMP.Core.Windows.Session;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CaptureStartPoint
{
    public partial class frmMainForm : frmBase, IMessageFilter
    {
        /// <summary>
        /// Win32 message ids for key presses, system-key presses, and left, right and middle button
        /// presses; moves, wheel turns and releases are not counted.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_MBUTTONDOWN = 0x207;

        public frmMainForm()
        {
            InitializeComponent();
            TranslateForm();
        }

        /// <summary>
        /// Each key press or mouse click in any window of the program restarts the idle count.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN || m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN)
                TerminateHelper.Restart();

            // Returning false lets every message go on to its control, so the filter only watches.
            return false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The handler is attached before Start so that an event raised at once is not missed.
            Application.AddMessageFilter(this);
            TerminateHelper.TerminateApplication += TerminateHelper_TerminateApplication;
            TerminateHelper.Start();
        }

        protected override void OnClosed(EventArgs e)
        {
            TerminateHelper.Stop();
            TerminateHelper.TerminateApplication -= TerminateHelper_TerminateApplication;
            Application.RemoveMessageFilter(this);
            base.OnClosed(e);
        }

        private void TerminateHelper_TerminateApplication(object sender, EventArgs e)
        {
            // Close is queued on the form's thread and the handler returns without waiting,
            // whichever thread raises the event.
            BeginInvoke(new Action(Close));
        }

        private void buttonDefineShapes_Click(object sender, EventArgs e)
        {
            // Needs at least one camera with at least one scene; First and the index throw
            // otherwise.
            var camera = Session.CamerasVideoCaptures.Keys.First();
            // A form shown with ShowDialog is not disposed when it closes, hence the using.
            using (var frm = new frmDefineShapes(camera, camera.Scenes[0]))
            {
                frm.ShowDialog(this);
            }
        }

        private void buttonDatabase_Click(object sender, EventArgs e)
        {
            using (var frm = new frmDatabase())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// A manual capture: the first camera's frame is scanned within its first scene's shapes,
        /// saved in Data/Images and recorded with each shape's first barcode.
        /// </summary>
        private async void buttonCapture_Click(object sender, EventArgs e)
        {
            var cameraCapture = Session.CamerasVideoCaptures.First();
            var scene = cameraCapture.Key.Scenes[0];
            // The frame is taken at the click and disposed as soon as ScanBarcodes returns; the
            // callback works only on the image it is handed.
            using (var frame = cameraCapture.Value.Image)
            {
                // Polls every 10 ms, without blocking the UI thread, until the scene's previous
                // scan ends.
                while (scene.IsTaskRuning)
                {
                    await Task.Delay(10);
                }

                scene.ScanBarcodes(frame, (results, image) =>
                {
                    var imagePath = Path.Combine(StartupHelper.DataFolder, "Images", $"{DateTime.Now:yyyyMMdd_HHmmss_fff}.png");
                    Directory.CreateDirectory(Path.GetDirectoryName(imagePath));
                    image.Bitmap.Save(imagePath, ImageFormat.Png);

                    // Each result is paired with the name of the shape of the same ID (null if
                    // none) and its first barcode (null when nothing was read). With three shapes
                    // and codes read in two, three pairs are stored and stored below is 2.
                    var barcodes = results.Select(r => new KeyValuePair<string, string>(scene.Shapes.FirstOrDefault(s => s.ID == r.ShapeID)?.Name, r.FirstBarcode)).ToList();
                    DatabaseHelper.InsertCapture(true, DateTime.Now, barcodes, new List<string> { imagePath });

                    var stored = barcodes.Count(b => !string.IsNullOrEmpty(b.Value));
                    // The label is set through BeginInvoke, so it changes on the form's thread
                    // whichever thread runs the callback.
                    BeginInvoke(new Action(() => labelStatus.Text = $"{"Barcodes stored".T()}: {stored}"));
                }, GeneralSettingsHelper.DoubleCheckLink);
            }
        }
    }
}
