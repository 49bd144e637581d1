namespace Editor.Domain.EditorReport.TableColumn
{
	/// <summary>
	/// Column names of the query word daily report table. Each row ties a search term to its
	/// keyword, plan, group and idea, with both IDs and display names, plus the usual statistics.
	/// These strings must match the schema exactly.
	/// </summary>
	public class CQuerywordRpt
	{
		#region 数据列定义
		/// <summary>
		/// 搜索词
		/// </summary>
		public const string Queryword = "Queryword";

		/// <summary>
		/// 关键词内容
		/// </summary>
		public const string Keyword = "Keyword";

		/// <summary>
		/// 推广Id
		/// </summary>
		public const string PlanID = "PlanID";

		/// <summary>
		/// 推广计划名称
		/// </summary>
		public const string PlanName = "PlanName";

		/// <summary>
		/// 推广组ID
		/// </summary>
		public const string GroupID = "GroupID";

		/// <summary>
		/// 推广组名称
		/// </summary>
		public const string GroupName = "GroupName";

		/// <summary>
		/// 推广IdeaID
		/// </summary>
		public const string IdeaID = "IdeaID";

		/// <summary>
		/// 推广IDEA标题
		/// </summary>
		public const string IdeaTitle = "IdeaTitle";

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
		/// 千次展现费用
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

		#endregion
	}
}
