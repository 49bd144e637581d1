using System.Collections.Generic;

namespace Editor.Domain.Common
{
    /// <summary>
    /// 自定义模型
    /// </summary>
    public class ImageEditModel
    {
        /// <summary>
        /// 列表
        /// </summary>
        public List<string> Coloums { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImagePath { get; set; }
    }
}
