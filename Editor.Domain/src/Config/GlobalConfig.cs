using Privonex.MainSDK.Models;

namespace Editor.Domain.Config
{
    /// <summary>
    /// State of the running client.
    /// </summary>
    public static class GlobalConfig
    {
        /// <summary>
        /// 是否试用客户端: true unless the host handed in a permission record of a known user type.
        /// </summary>
        public static bool 是否试用客户端
        {
            get { return EditorConfig.ProductPermission == null || EditorConfig.ProductPermission.UT == EUserType.UnKnow; }
        }
    }
}
