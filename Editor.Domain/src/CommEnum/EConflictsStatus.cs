/*
 * Conflict state is either Default 0, or a PC (1) or Mobile (2) conflict.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EConflictsStatus
{
    [AttachBinderData("默认")]
    Default,
    [AttachBinderData("PC冲突")]
    PCConflict,
    [AttachBinderData("Mobile冲突")]
    MobileConflict
}
