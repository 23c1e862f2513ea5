// Replacement of the maker's CMP.Core framework, which can't be had (see README).
namespace CMP.Core.Windows.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Translation: only English ships, so the text is returned as it is.
        /// </summary>
        public static string T(this string text)
        {
            return text;
        }
    }
}
