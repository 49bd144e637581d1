// Stand-in for the maker's language lookup (Local_Extension.Lang). It sits in Pro.ExControls.Windows, the only
// maker namespace its caller (ExcludeIpsEdit.xaml.cs) imports. No language table ships with the editor, so a key
// answers itself.
namespace Pro.ExControls.Windows
{
    /// <summary>
    /// Looks up the text of a language key.
    /// </summary>
    public static class Local_Extension
    {
        /// <summary>
        /// The text of aKey; with no language table present, the key itself.
        /// </summary>
        public static string Lang(string aKey)
        {
            return aKey;
        }
    }
}
