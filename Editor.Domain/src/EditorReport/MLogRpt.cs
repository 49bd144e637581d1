namespace Editor.Domain.EditorReport
{
	/// <summary>
	/// 日志报告
	/// </summary>
    public class MLogRpt : JW_LogRpt
	{
		#region 扩展属性
		#endregion

		#region 方法
		#endregion

		#region Ctor
		#endregion
	}
}
