using System;
using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    /// <summary>
    /// 数据库文件的结构
    /// </summary>
    public class CDBInfo
    {
        /// <summary>
        /// 文件的最后的版本,固定18位字符串YYYY-MM-DD HH:MM:SS
        /// </summary>
        public const string Version = "Version";

        /// <summary>
        /// 最后一次更新的时间
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";
    }
}
