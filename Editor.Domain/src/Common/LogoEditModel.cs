using System.Collections.Generic;

namespace Editor.Domain.Common
{
    /// <summary>
    /// Request to apply a logo source to the listed creative columns with the given relation.
    /// </summary>
    public class LogoEditModel
    {
        /// <summary>
        /// 创意列
        /// </summary>
        public List<string> Coloums { get; set; }
        /// <summary>
        /// Logo来源
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// 创意与Logo关联性
        /// </summary>
        public string Relation { get; set; }
    }
}
