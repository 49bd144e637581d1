namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// 推广组报表
    /// </summary>
    public class MGroupRpt : JW_GroupRpt
    {
    }
}
