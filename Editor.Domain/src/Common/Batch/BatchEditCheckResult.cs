/*
 * Holds the outcome of a batch-edit validation: the selected target, lookup tables keyed by long
 * ids that give plan and group names and uuids, per-data-type lists of check items, and an overall
 * result flag. Callers fill the tables after construction and read them when building messages.
 */
using Editor.Domain.CommEnum;
using System.Collections.Generic;
using System.Windows;

namespace Editor.Domain.Common.Batch
{
    /// <summary>
    /// 批量编辑校验结果
    /// </summary>
    public class BatchEditCheckResult
    {
        /// <summary>
        /// 操作对象
        /// </summary>
        public BatchEditSelectInfo SelectInfo { get; set; }
        /// <summary>
        /// 数据id与名称字典
        /// </summary>
        public Dictionary<long, string> DicPlanName;
        /// <summary>
        /// Public fields rather than properties, like DicPlanName; the constructor fills all four,
        /// so they are never null on a new object.
        /// </summary>
        public Dictionary<long, string> DicGroupName;
        public Dictionary<long, long> DicPlanUuid;
        public Dictionary<long, long> DicGroupUuid;
        /// <summary>
        /// 校验列表
        /// </summary>
        public Dictionary<EBatchDataType, List<BatchEditCheckItem>> DicCheckItem { get; set; }

        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// Only the four id dictionaries are created here; SelectInfo and DicCheckItem stay null
        /// until assigned.
        /// </summary>
        public BatchEditCheckResult()
        {
            DicPlanName = new Dictionary<long, string>();
            DicGroupName = new Dictionary<long, string>();
            DicPlanUuid = new Dictionary<long, long>();
            DicGroupUuid = new Dictionary<long, long>();
        }
    }
}
