/*
 * Online statuses for every entity level are told apart by numeric range, not by label, since
 * labels such as 有效 repeat: Account members span 1 to 11, Plan 21 to 25, Group 31 to 33, Keyword
 * 40 to 50 and Idea 51 to 57, while None, TokenExpire and NotEnoughQuota sit at 9999 to 10001.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EOnlineStatus
{
    [AttachBinderData("-")]
    None = 9999,
    [AttachBinderData("登录授权过期")]
    TokenExpire = 10000,
    [AttachBinderData("配额不足")]
    NotEnoughQuota = 10001,
    [AttachBinderData("未交开户金")]
    Account_UnPay = 1,
    /// <summary>
    /// Implicit values continue from the last explicit one: Account_Effect is 2, BalanceIsZero 3
    /// and NotAudit 4, and 5 is skipped before Auditing 6.
    /// </summary>
    [AttachBinderData("正常生效")]
    Account_Effect,
    [AttachBinderData("余额为零")]
    Account_BalanceIsZero,
    [AttachBinderData("未通过审核")]
    Account_NotAudit,
    [AttachBinderData("审核中")]
    Account_Auditing = 6,
    [AttachBinderData("被禁用")]
    Account_Banned = 7,
    [AttachBinderData("预算不足")]
    Account_BudgetNotEnough = 11,
    [AttachBinderData("有效")]
    Plan_Effective = 21,
    /// <summary>
    /// Plan_PauseSchedule through Plan_NotEnoughAccountBudget count on from 21 as 22 to 25.
    /// </summary>
    [AttachBinderData("处于暂停时段")]
    Plan_PauseSchedule,
    [AttachBinderData("暂停推广")]
    Plan_Pause,
    [AttachBinderData("推广计划预算不足")]
    Plan_NotEnoughPlanBudget,
    [AttachBinderData("推广账户预算不足")]
    Plan_NotEnoughAccountBudget,
    [AttachBinderData("有效")]
    Group_Effective = 31,
    [AttachBinderData("暂停推广")]
    Group_Pause,
    [AttachBinderData("推广计划暂停")]
    Group_PlanPause,
    [AttachBinderData("有效(移动URL审核中)")]
    Keyword_Effective_MobileAudit = 40,
    [AttachBinderData("有效")]
    Keyword_Effective = 41,
    /// <summary>
    /// Keyword_Pause is 42, Inadvisabl 43 and SearchIsInvalid 44, just before the explicit 45.
    /// </summary>
    [AttachBinderData("暂停推广")]
    Keyword_Pause,
    [AttachBinderData("不宜推广")]
    Keyword_Inadvisabl,
    [AttachBinderData("搜索无效")]
    Keyword_SearchIsInvalid,
    [AttachBinderData("待激活")]
    Keyword_ToBeActivated = 45,
    [AttachBinderData("审核中")]
    Keyword_Auditing = 46,
    [AttachBinderData("搜索量过低")]
    Keyword_LowSearch = 47,
    [AttachBinderData("部分无效")]
    Keyword_PartIsInvalid = 48,
    [AttachBinderData("计算机搜索无效")]
    Keyword_ComputerSearchIsInvalid = 49,
    [AttachBinderData("移动搜索无效")]
    Keyword_MobileSearchIsInvalid = 50,
    [AttachBinderData("有效")]
    Idea_Effective = 51,
    [AttachBinderData("暂停推广")]
    Idea_Pause,
    /// <summary>
    /// Idea_Inadvisabl is 53 and ToBeActivated 54, and after Auditing 55 come PartIsInvalid 56 and
    /// Effective_MobileAudit 57.
    /// </summary>
    [AttachBinderData("不宜推广")]
    Idea_Inadvisabl,
    [AttachBinderData("待激活")]
    Idea_ToBeActivated,
    [AttachBinderData("审核中")]
    Idea_Auditing = 55,
    [AttachBinderData("部分无效")]
    Idea_PartIsInvalid,
    [AttachBinderData("有效(移动URL审核中)")]
    Idea_Effective_MobileAudit
}
