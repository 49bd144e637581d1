/*
 * Device scope is All (computer plus mobile) 0, PC 1 or Mobile 2.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EDeviceType
{
    [AttachBinderData("计算机+移动")]
    All,
    [AttachBinderData("计算机")]
    PC,
    [AttachBinderData("移动")]
    Mobile
}
