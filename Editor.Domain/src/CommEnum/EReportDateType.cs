/*
 * Report date ranges are numbered 0 to 10 in declaration order: None is 0, the fixed spans from
 * Today to LastMonth are 1 to 9, and Custom is 10.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EReportDateType
{
    [AttachBinderData("无")]
    None,
    [AttachBinderData("今天")]
    Today,
    [AttachBinderData("昨天")]
    Yesterday,
    [AttachBinderData("最近三天")]
    LastThreeDay,
    [AttachBinderData("最近七天")]
    LastSevenDay,
    [AttachBinderData("最近三十天")]
    LastThirtyDay,
    [AttachBinderData("本周")]
    CurrentWeek,
    [AttachBinderData("本月")]
    CurrentMonth,
    [AttachBinderData("上周")]
    LastWeek,
    [AttachBinderData("上月")]
    LastMonth,
    [AttachBinderData("自定义")]
    Custom
}
