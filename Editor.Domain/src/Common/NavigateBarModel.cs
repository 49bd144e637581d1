namespace Editor.Domain.Common
{
    /// <summary>
    /// 导航栏数据传输层
    /// </summary>
    public class NavigateBarModel
    {
        /// <summary>
        /// 账户名
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 账户度量Id
        /// </summary>
        public long AccountUUID { get; set; } = 0;

        /// <summary>
        /// 计划名
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 计划度量Id
        /// </summary>
        public long PlanUUID { get; set; } = 0;

        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 组度量Id
        /// </summary>
        public long GroupUUID { get; set; } = 0;
    }
}
