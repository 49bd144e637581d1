using Editor.Domain.CommEnum;

namespace Editor.Domain.Common.Batch
{
    /// <summary>
    /// 批量编辑审核 项目
    /// </summary>
    public class BatchEditCheckItem : BatchEditCheckBase
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanUuid { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public long GroupUuid { get; set; }
        /// <summary>
        /// 账户行号
        /// </summary>
        public long ItemIndex { get; set; }
    }
}
