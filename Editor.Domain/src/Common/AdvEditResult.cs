namespace Editor.Domain.Common
{
    /// <summary>
    /// 批量编辑结果
    /// </summary>
    public class AdvEditResult
    {
        /// <summary>
        /// 批量操作结果
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// 成功操作的行数
        /// </summary>
        public int SuccessCount;
    }
}
