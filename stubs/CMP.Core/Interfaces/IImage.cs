// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System;
using System.Drawing;

namespace CMP.Core.Interfaces
{
    public interface IImage : IDisposable
    {
        Bitmap Bitmap { get; }

        int Width { get; }

        int Height { get; }

        Size Size { get; }

        bool IsEmpty { get; }

        IImage Resize(int width, int height);
    }
}
