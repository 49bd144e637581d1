// Stand-in for the maker's Pro.Common.MyConvert: lenient conversions that give 0 when the value
// does not convert.
using System;
using System.Globalization;

namespace Pro.Common
{
    public static class MyConvert
    {
        public static double ToDouble(string aValue)
        {
            double result;
            return double.TryParse(aValue, NumberStyles.Any, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        public static double ToDouble(object aValue)
        {
            if (aValue is string)
            {
                return ToDouble((string)aValue);
            }
            try
            {
                return Convert.ToDouble(aValue, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int ToInt(string aValue)
        {
            int result;
            return int.TryParse(aValue, out result) ? result : 0;
        }

        public static long ToLong(string aValue)
        {
            long result;
            return long.TryParse(aValue, out result) ? result : 0;
        }

        public static long ToLong(object aValue)
        {
            if (aValue is string)
            {
                return ToLong((string)aValue);
            }
            try
            {
                return aValue == null || aValue is DBNull ? 0 : Convert.ToInt64(aValue, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
