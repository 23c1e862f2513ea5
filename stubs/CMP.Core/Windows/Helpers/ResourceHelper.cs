// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Drawing;

namespace CMP.Core.Windows.Helpers
{
    /// <summary>
    /// Blank placeholders for the maker's icons.
    /// </summary>
    public static class ResourceHelper
    {
        public static Image Media_Play_32 => new Bitmap(32, 32);

        public static Image Media_Pause_32 => new Bitmap(32, 32);
    }
}
