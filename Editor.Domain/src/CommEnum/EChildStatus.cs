/*
 * Child change state is either Default 0 or Changed 1, labelled as default and modified.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EChildStatus
{
    [AttachBinderData("默认")]
    Default,
    [AttachBinderData("已修改")]
    Changed
}
