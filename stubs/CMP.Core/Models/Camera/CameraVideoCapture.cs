// Replacement of the maker's CMP.Core framework, which can't be had (see README).
// Stand-in for the camera device, which is not rebuilt: its frame is read from a picture file
// (Data/camera.png), read again when that file changes, or is a blank grey 640x480 frame.
using CMP.Core.Extensions;
using CMP.Core.Interfaces;
using System;
using System.Drawing;
using System.IO;

namespace CMP.Core.Models.Camera
{
    public class CameraVideoCapture
    {
        private readonly object sync = new object();
        private readonly string framePath;
        private DateTime frameTime;
        private IImage frame;
        private int bitSize;

        public CameraVideoCapture(string framePath)
        {
            this.framePath = framePath;
        }

        /// <summary>
        /// A copy of the current frame.
        /// </summary>
        public IImage Image
        {
            get
            {
                lock (sync)
                {
                    IImage copy = null;
                    CurrentFrame().CopyFromImageTo(ref copy);
                    return copy;
                }
            }
        }

        public IImage SmallImage
        {
            get
            {
                lock (sync)
                {
                    var current = CurrentFrame();
                    return current.Resize(current.Width / 4, current.Height / 4);
                }
            }
        }

        /// <summary>
        /// Bits per pixel of the frame.
        /// </summary>
        public int BitSize
        {
            get
            {
                lock (sync)
                {
                    CurrentFrame();
                    return bitSize;
                }
            }
        }

        private IImage CurrentFrame()
        {
            var time = File.Exists(framePath) ? File.GetLastWriteTimeUtc(framePath) : DateTime.MinValue;
            if (frame != null && time == frameTime)
                return frame;

            frame?.Dispose();
            frameTime = time;
            using (var picture = time == DateTime.MinValue ? BlankFrame() : System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(framePath))))
            {
                bitSize = System.Drawing.Image.GetPixelFormatSize(picture.PixelFormat);
                frame = new CMPImage(picture);
            }

            return frame;
        }

        private static Image BlankFrame()
        {
            var blank = new Bitmap(640, 480);
            using (var graphics = Graphics.FromImage(blank))
            {
                graphics.Clear(Color.Gray);
            }

            return blank;
        }
    }
}
