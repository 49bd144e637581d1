namespace Editor.Domain.EditorReport.TableColumn
{
	/// <summary>
	/// Column names of the log report table: one date and a status code per row.
	/// </summary>
	public class CLogRpt
	{
		#region 数据列定义
		/// <summary>
		/// 查询日期
		/// </summary>
		public const string ReportDate = "ReportDate";

		/// <summary>
		/// 状态码 
		/// </summary>
		public const string Status = "Status";

		#endregion
	}
}
