namespace Editor.Domain.EditorReport
{
	/// <summary>
	/// 帐户级别每日统计数据
	/// </summary>
    public class MAccountDailyRpt : JW_AccountDailyRpt
	{
		#region 扩展属性
		#endregion

		#region 方法
		#endregion

		#region Ctor
		#endregion
	}
}
