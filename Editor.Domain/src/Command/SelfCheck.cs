using Editor.Domain.Config;

namespace Editor.Domain.Command
{
    /// <summary>
    /// Whether the running product is authenticated by its host.
    /// </summary>
    public static class SelfCheck
    {
        /// <summary>
        /// True only once the host has handed over a permission record (EditorConfig.ProductPermission).
        /// </summary>
        public static bool IsAuthen
        {
            get { return EditorConfig.ProductPermission != null; }
        }
    }
}
