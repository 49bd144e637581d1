using Editor.Domain.CommEnum;

namespace Editor.Domain.Common
{
    /// <summary>
    /// Search value of TreeViewSearchType.Exist: nodes whose count of children of Type is
    /// ExistStatus (0: none).
    /// </summary>
    public class TreeViewSearchExist
    {
        public int ExistStatus { get; set; }
        public EDataType Type { get; set; }
    }
}
