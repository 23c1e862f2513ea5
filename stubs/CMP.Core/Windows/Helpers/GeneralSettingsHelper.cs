// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Windows.Enums;

namespace CMP.Core.Windows.Helpers
{
    public static class GeneralSettingsHelper
    {
        public static int MaxImageWidth
        {
            get { return AppSettingsHelper.Get(SettingOption.MaxImageWidth, 0); }
            set { AppSettingsHelper.Set(SettingOption.MaxImageWidth, value); }
        }

        public static int MaxImageHeight
        {
            get { return AppSettingsHelper.Get(SettingOption.MaxImageHeight, 0); }
            set { AppSettingsHelper.Set(SettingOption.MaxImageHeight, value); }
        }

        public static bool DoubleCheckLink => AppSettingsHelper.Get(SettingOption.DoubleCheckLink, false);
    }
}
