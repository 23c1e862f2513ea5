// Replacement of the maker's CMP.Core framework, which can't be had (see README).
namespace CMP.Core.Models.Camera
{
    public class ImageData
    {
        public int PixelMaxValue { get; set; }
    }
}
