/*
 * Rmkt pause state is either enable 0 or pause 1, each labelled.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum ERmktPause
{
    [AttachBinderData("启用")]
    enable,
    [AttachBinderData("暂停")]
    pause
}
