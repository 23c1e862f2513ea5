// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Interfaces;
using System.Drawing;

namespace CMP.Core.Models
{
    /// <summary>
    /// An image over a 32-bit Bitmap that it owns.
    /// </summary>
    public class CMPImage : IImage
    {
        public CMPImage(Image image)
        {
            Bitmap = new Bitmap(image);
        }

        private CMPImage(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }

        public int Width => Bitmap?.Width ?? 0;

        public int Height => Bitmap?.Height ?? 0;

        public Size Size => new Size(Width, Height);

        public bool IsEmpty => Width == 0 || Height == 0;

        public IImage Resize(int width, int height)
        {
            return new CMPImage(new Bitmap(Bitmap, width, height));
        }

        public void Dispose()
        {
            Bitmap?.Dispose();
            Bitmap = null;
        }
    }
}
