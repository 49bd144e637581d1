/*
 * Duplicate state is either Default 0, or a PC (1) or Mobile (2) repeat.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum ERepeatStatus
{
    [AttachBinderData("默认")]
    Default,
    [AttachBinderData("PC重复")]
    PCRepeat,
    [AttachBinderData("Mobile重复")]
    MobileRepeat
}
