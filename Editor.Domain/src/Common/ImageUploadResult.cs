using Privonex.baiduapi;

namespace Editor.Domain.Common
{
    /// <summary>
    /// 图片上传结果的处理类
    /// </summary>
    public class ImageUploadResult
    {
        #region 图片上传状态信息
        /// <summary>
        /// 图片上传状态信息
        /// </summary>
        public Privonex.baiduapi.ResultStatus Status { get; set; }
        #endregion
        #region 图片上传后的URL
        /// <summary>
        /// ImageUrl
        /// </summary>
        public string ImageUrl { get; set; }
        #endregion
        #region 失败信息
        /// <summary>
        /// 自定义API结果失败信息
        /// </summary>
        public Privonex.baiduapi.ApiResFailure Failure { get; set; }
        #endregion
    }
}
