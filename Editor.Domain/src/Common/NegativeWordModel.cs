using System.Collections.Generic;

namespace Editor.Domain.Common
{
    /// <summary>
    /// 关于否词
    /// </summary>
    public class NegativeWordModel
    {
        /// <summary>
        /// 编辑否词类型
        /// </summary>
        public NegativeWordEditType EditType { get; set; }
        /// <summary>
        /// 通用否定词添加
        /// </summary>
        public List<long> CommonNegativeAdd { get; set; }
        /// <summary>
        /// 通用否定词删除
        /// </summary>
        public List<long> CommonNegativeDelete { get; set; }

        /// <summary>
        /// 通用精确否定词添加
        /// </summary>
        public List<long> CommonExactNegativeAdd { get; set; }
        /// <summary>
        /// 通用精确否定词删除
        /// </summary>
        public List<long> CommonExactNegativeDelete { get; set; }

        /// <summary>
        /// 替换否定词
        /// </summary>
        public List<long> ReplaceNegative { get; set; }
        /// <summary>
        /// 替换精确否定词
        /// </summary>
        public List<long> ReplaceExactNegative { get; set; }

    }
}
