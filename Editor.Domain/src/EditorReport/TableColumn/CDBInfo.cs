using System;



namespace Editor.Domain.EditorReport.TableColumn
{
	/// <summary>
	/// Column names of the database information table, which holds a version number and an update
	/// time.
	/// </summary>
	public class CDBInfo
	{
		#region 数据列定义
		/// <summary>
		/// 版本号
		/// </summary>
		public const string Version = "Version";

		/// <summary>
		/// 更新时间
		/// </summary>
		public const string LastUpdateTime = "LastUpdateTime";

		#endregion
	}
}
