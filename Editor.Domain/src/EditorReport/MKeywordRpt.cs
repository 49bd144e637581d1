namespace Editor.Domain.EditorReport
{
	/// <summary>
	/// 关键词（描述）每日统计数据
	/// </summary>
    public class MKeywordRpt : JW_KeywordRpt
	{
		#region 扩展属性
		#endregion

		#region 方法
		#endregion

		#region Ctor
		#endregion
	}
}
