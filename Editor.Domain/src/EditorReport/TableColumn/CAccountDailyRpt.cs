namespace Editor.Domain.EditorReport.TableColumn
{
	/// <summary>
	/// Column names of the account daily report table. These strings are used as SQL identifiers
	/// and must match the schema exactly. There is no account or region column here, so rows are
	/// told apart by date and device.
	/// </summary>
	public class CAccountDailyRpt
	{
		#region 数据列定义
		/// <summary>
		/// 点击次数
		/// </summary>
		public const string Click = "Click";

		/// <summary>
		/// 费用
		/// </summary>
		public const string Cost = "Cost";

		/// <summary>
		/// 展示次数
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

		#endregion
	}
}
