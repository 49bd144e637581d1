namespace Editor.Domain.EditorReport
{
	/// <summary>
	/// 数据库信息表
	/// </summary>
    public class MDBInfo : JW_DBInfo
	{
		#region 扩展属性
		#endregion

		#region 方法
		#endregion

		#region Ctor
		#endregion
	}
}
