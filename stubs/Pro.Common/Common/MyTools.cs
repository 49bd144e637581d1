// Stand-in for the maker's Pro.Common.MyTools: the helpers the editor calls.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace Pro.Common
{
    public static class MyTools
    {
        /// <summary>
        /// Scale of a stored CTR: clicks * CtrMultiples / impressions, so 10000 keeps two decimals
        /// of a percentage in integer SQL arithmetic.
        /// </summary>
        public const int CtrMultiples = 10000;

        /// <summary>
        /// True while a debugger is attached; report cells are then not refreshed.
        /// </summary>
        public static bool JiDiaosh()
        {
            return Debugger.IsAttached;
        }

        /// <summary>
        /// A new GUID as text.
        /// </summary>
        public static string NewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Removes every "aParamName=..." pair from the query of aUrl; the fragment is kept and the
        /// '?' goes when no pair is left. Without such a pair the input comes back unchanged.
        /// </summary>
        public static string RemoveQueryFromUrl(string aUrl, string aParamName)
        {
            int queryStart = aUrl.IndexOf('?');
            if (queryStart < 0)
            {
                return aUrl;
            }
            int fragmentStart = aUrl.IndexOf('#', queryStart);
            string fragment = fragmentStart < 0 ? "" : aUrl.Substring(fragmentStart);
            string query = aUrl.Substring(queryStart + 1, (fragmentStart < 0 ? aUrl.Length : fragmentStart) - queryStart - 1);
            string[] pairs = query.Split('&');
            string[] kept = pairs.Where(p => p.Split('=')[0] != aParamName).ToArray();
            if (kept.Length == pairs.Length)
            {
                return aUrl;
            }
            return aUrl.Substring(0, queryStart) + (kept.Length > 0 ? "?" + string.Join("&", kept) : "") + fragment;
        }

        /// <summary>
        /// 当前时间
        /// </summary>
        public static DateTime CurrentDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The value as an SQL literal: NULL, a number as it is, anything else in single quotes
        /// with its quotes doubled.
        /// </summary>
        public static string SqlStringGetValue(object aValue)
        {
            if (aValue == null || aValue is DBNull)
            {
                return "NULL";
            }
            string text = Convert.ToString(aValue, CultureInfo.InvariantCulture);
            if ((aValue.GetType().IsPrimitive && !(aValue is bool) && !(aValue is char)) || aValue is decimal)
            {
                return text;
            }
            return "'" + text.Replace("'", "''") + "'";
        }
    }
}
