using Editor.Domain.CommEnum;

namespace Editor.Domain.Common.Batch
{
    /// <summary>
    /// 批量编辑审核 消息
    /// </summary>
    public class BatchEditCheckMessage
    {
        /// <summary>
        /// 计划行号
        /// </summary>
        public long PlanIndex { get; set; }
        /// <summary>
        /// 组行号
        /// </summary>
        public long GroupIndex { get; set; }
        /// <summary>
        /// 行号
        /// </summary>
        public long Line { get; set; }
        /// <summary>
        /// 审核信息
        /// </summary>
        public string Message { get; set; }
    }
}
