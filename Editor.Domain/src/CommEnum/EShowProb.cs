/*
 * Show mode is Preferred 1 or Alternate 2, and no member has the value 0.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EShowProb
{
    [AttachBinderData("优选")]
    Preferred = 1,
    [AttachBinderData("轮替")]
    Alternate
}
