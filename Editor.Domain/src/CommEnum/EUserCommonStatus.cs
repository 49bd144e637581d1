/*
 * Marks an item as Default 0 or Common 1, labelled as frequently used.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EUserCommonStatus
{
    [AttachBinderData("默认")]
    Default,
    [AttachBinderData("常用")]
    Common
}
