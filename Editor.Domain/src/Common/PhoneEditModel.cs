using System.Collections.Generic;


namespace Editor.Domain.Common
{
    /// <summary>
    /// 获取手机客户端链接
    /// </summary>
    public class PhoneEditModel
    {
        /// <summary>
        /// 创意列
        /// </summary>
        public List<string> Coloums { get; set; }

        /// <summary>
        /// 手机链接
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 网页字符串
        /// 创意与手机链接关联性
        /// Withouttitle
        /// Withtitle
        /// </summary>
        public string Relation { get; set; }
    }
}
