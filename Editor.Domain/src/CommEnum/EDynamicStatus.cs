/*
 * Dynamic on/off switch in which Open is 0 and Close is 1.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EDynamicStatus
{
    [AttachBinderData("开启")]
    Open,
    [AttachBinderData("关闭")]
    Close
}
