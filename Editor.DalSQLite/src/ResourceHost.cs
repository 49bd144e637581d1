namespace Editor.DalSQLite
{
    /// <summary>
    /// Stand-in for the obfuscator's string table that DGroup.ParametersAndValidation and
    /// DKeyword.DeleteReAdd read their SQL fragments and parameter names from. The strings are
    /// hidden: nothing is decoded and every lookup gives an empty string, so the commands built
    /// from them (the group's SetParameter overloads and repeat check, the keyword's
    /// delete-and-re-add) carry no SQL of their own.
    /// </summary>
    internal static class ResourceHost
    {
        internal static class StringLookup
        {
            internal static string GetString(int aId)
            {
                return string.Empty;
            }

            internal static string TbE28hShS(int aId)
            {
                return string.Empty;
            }
        }
    }
}
