namespace Editor.Domain.EditorReport
{
	/// <summary>
	/// 搜索词级别每日统计数据
	/// </summary>
    public class MQuerywordRpt : JW_QuerywordRpt
	{
		#region 扩展属性
		#endregion

		#region 方法
		#endregion

		#region Ctor
		#endregion
	}
}
