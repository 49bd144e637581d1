/*
 * Budget kinds are Unlimited 0, Daily 1 and Week 2, each with a label.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EBudgetType
{
    [AttachBinderData("不限制")]
    Unlimited,
    [AttachBinderData("日预算")]
    Daily = 1,
    [AttachBinderData("周预算")]
    Week = 2
}
