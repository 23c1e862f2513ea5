// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Drawing;

namespace CMP.Core.Windows.Helpers
{
    public static class VersionHelper
    {
        /// <summary>
        /// Blank placeholder for the maker's logo.
        /// </summary>
        public static Image VersionLogo => new Bitmap(150, 150);
    }
}
