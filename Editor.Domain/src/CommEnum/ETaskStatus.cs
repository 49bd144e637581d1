/*
 * Task progress states NotStart, Start and End, numbered 0 to 2.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum ETaskStatus
{
    [AttachBinderData("未开始")]
    NotStart,
    [AttachBinderData("已开始")]
    Start,
    [AttachBinderData("已结束")]
    End
}
