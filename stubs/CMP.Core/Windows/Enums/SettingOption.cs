// Replacement of the maker's CMP.Core framework, which can't be had (see README).
namespace CMP.Core.Windows.Enums
{
    public enum SettingOption
    {
        TimeOutTime,
        MaxImageWidth,
        MaxImageHeight,
        DoubleCheckLink
    }
}
