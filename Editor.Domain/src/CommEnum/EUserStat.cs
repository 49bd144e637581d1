/*
 * Account states numbered 1, 2, 3, 4, 6, 7 and 11, matching the Account_ members of EOnlineStatus
 * value for value, labels included.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EUserStat
{
    [AttachBinderData("未交开户金")]
    UnPay = 1,
    [AttachBinderData("正常生效")]
    Effect,
    [AttachBinderData("余额为零")]
    BalanceIsZero,
    [AttachBinderData("未通过审核")]
    NotAudit,
    [AttachBinderData("审核中")]
    Auditing = 6,
    [AttachBinderData("被禁用")]
    Banned = 7,
    [AttachBinderData("预算不足")]
    BudgetNotEnough = 11
}
