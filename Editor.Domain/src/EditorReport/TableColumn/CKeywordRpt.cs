namespace Editor.Domain.EditorReport.TableColumn
{
	/// <summary>
	/// Column names of the keyword daily report table. Besides the statistics it stores plan and
	/// group IDs and names next to each keyword, plus average position and mobile average position,
	/// which the region and query word tables do not have. Renaming a constant without the schema
	/// breaks every query that uses it.
	/// </summary>
	public class CKeywordRpt
	{
		#region 数据列定义
		/// <summary>
		/// 关键词ID
		/// </summary>
		public const string ID = "ID";

		/// <summary>
		/// 推广Id
		/// </summary>
		public const string PlanID = "PlanID";

		/// <summary>
		/// 推广计划名字
		/// </summary>
		public const string PlanName = "PlanName";

		/// <summary>
		/// 推广组ID
		/// </summary>
		public const string GroupID = "GroupID";

		/// <summary>
		/// 推广组名字
		/// </summary>
		public const string GroupName = "GroupName";

		/// <summary>
		/// 关键词内容
		/// </summary>
		public const string Word = "Word";

		/// <summary>
		/// 点击次数
		/// </summary>
		public const string Click = "Click";

		/// <summary>
		/// 费用
		/// </summary>
		public const string Cost = "Cost";

		/// <summary>
		/// 展现次数
		/// </summary>
		public const string Impression = "Impression";

		/// <summary>
		/// 平均点击价格
		/// </summary>
		public const string Cpc = "Cpc";

		/// <summary>
		/// 点击通过率
		/// </summary>
		public const string Ctr = "Ctr";

		/// <summary>
		/// 千次展示消费
		/// </summary>
		public const string Cpm = "Cpm";

		/// <summary>
		/// 查询日期
		/// </summary>
		public const string ReportDate = "ReportDate";

		/// <summary>
		/// 设备类型
		/// </summary>
		public const string DeviceType = "DeviceType";

		/// <summary>
		/// 更新时间
		/// </summary>
		public const string LastUpdateTime = "LastUpdateTime";

		/// <summary>
		/// 平均排名
		/// </summary>
		public const string AvgPosition = "AvgPosition";

		/// <summary>
		/// 移动端平均排名
		/// </summary>
		public const string MobileAvgPosition = "MobileAvgPosition";

		#endregion
	}
}
