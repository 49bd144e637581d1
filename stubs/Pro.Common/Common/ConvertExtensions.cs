// Stand-in for the maker's Pro.Common conversion extensions: the MyConvert conversions called on
// the value.
namespace Pro.Common
{
    public static class ConvertExtensions
    {
        public static double ToDouble(this string aValue)
        {
            return MyConvert.ToDouble(aValue);
        }

        public static double ToDouble(this object aValue)
        {
            return MyConvert.ToDouble(aValue);
        }

        /// <summary>
        /// The value as a whole number; 0 when it does not convert.
        /// </summary>
        public static long ToLong(this object aValue)
        {
            return MyConvert.ToLong(aValue);
        }
    }
}
