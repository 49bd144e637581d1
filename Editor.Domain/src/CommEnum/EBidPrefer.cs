/*
 * Bid device preference starts numbering at 1, so the value 0 names no member.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EBidPrefer
{
    [AttachBinderData("计算机设备优先")]
    PC = 1,
    [AttachBinderData("移动设备优先")]
    Mobile
}
