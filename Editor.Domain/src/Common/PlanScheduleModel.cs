namespace Editor.Domain.Common
{
    public class PlanScheduleModel
    {
        /// <summary> 星期：[0-6] 暂不用，未启用 </summary>
        public int week { get; set; }

        /// <summary> 小时分时段：    int[] 表示每个小时</summary>
        public int[] hour { get; set; }

        public PlanScheduleModel()
        {
            // Starts with 24 zeroed slots, one per hour from 0 to 23, so hour is never null.
            hour = new int[24];
        }
    }
}
