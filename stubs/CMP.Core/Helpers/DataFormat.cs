// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System;

namespace CMP.Core.Helpers
{
    public static class DataFormat
    {
        public static string GetString(object value)
        {
            return value == null || value is DBNull ? "" : value.ToString();
        }
    }
}
