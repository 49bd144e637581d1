/*
 * Device preference is integration 0 for all devices or mobile 1 for mobile first.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EDevicePreference
{
    [AttachBinderData("全部设备")]
    integration,
    [AttachBinderData("移动设备优先")]
    mobile
}
