/*
 * Selection flag in which Not 0 means unselected and Select 1 means selected.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EUserSelectStatus
{
    [AttachBinderData("未选择")]
    Not,
    [AttachBinderData("选择")]
    Select
}
