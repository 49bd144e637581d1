namespace Editor.Domain.EditorReport.TableName
{
	/// <summary>
	/// EditorReport
	/// </summary>
    public class EditorReportTable
    {
        #region		表名定义
		
		/// <summary>
		/// 日志报告
		/// </summary>
		public const string JW_LogRpt = "JW_LogRpt";

		/// <summary>
		/// 数据库信息表
		/// </summary>
		public const string JW_DBInfo = "JW_DBInfo";

		/// <summary>
		/// 帐户级别每日统计数据
		/// </summary>
		public const string JW_AccountDailyRpt = "JW_AccountDailyRpt";

		/// <summary>
		/// 关键词（描述）每日统计数据
		/// </summary>
		public const string JW_KeywordRpt = "JW_KeywordRpt";

		/// <summary>
		/// 搜索词级别每日统计数据
		/// </summary>
		public const string JW_QuerywordRpt = "JW_QuerywordRpt";

		/// <summary>
		/// 广域网地域每日统计数据
		/// </summary>
		public const string JW_RegionRpt = "JW_RegionRpt";

        #endregion
    }
}
