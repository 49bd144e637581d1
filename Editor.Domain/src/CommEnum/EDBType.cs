/*
 * Selects between the editor database (0) and the report database (1).
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EDBType
{
    [AttachBinderData("编辑器数据库")]
    EditorDB,
    [AttachBinderData("报告数据库")]
    EditorReport
}
