namespace Editor.Domain.EditorReport.TableColumn
{
	/// <summary>
	/// Column names of the region daily report table. They match the property names of JW_RegionRpt
	/// one to one, and ReportDate, RegionID and DeviceType form its primary key. Keep both in step
	/// when a column changes.
	/// </summary>
	public class CRegionRpt
	{
		#region 数据列定义
		/// <summary>
		/// 查询日期
		/// </summary>
		public const string ReportDate = "ReportDate";

		/// <summary>
		/// RegionID
		/// </summary>
		public const string RegionID = "RegionID";

		/// <summary>
		/// 省份
		/// </summary>
		public const string Province = "Province";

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
