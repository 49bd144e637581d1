/*
 * Ad platforms QH360, Baidu, Shenma and Sogou, numbered 0 to 3 in that order.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EPlatformType
{
    [AttachBinderData("360点睛")]
    QH360,
    [AttachBinderData("Baidu百度")]
    Baidu,
    [AttachBinderData("Shenma神马")]
    Shenma,
    [AttachBinderData("Sogou搜狗")]
    Sogou
}
