namespace Editor.Domain.EditorReport
{
	/// <summary>
	/// 广域网地域每日统计数据
	/// </summary>
    public class MRegionRpt : JW_RegionRpt
	{
		#region 扩展属性
		#endregion

		#region 方法
		#endregion

		#region Ctor
		#endregion
	}
}
