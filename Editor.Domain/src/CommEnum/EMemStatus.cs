/*
 * Status codes per level, each level in its own number block: account 1 to 11, plan 21 to 25,
 * group 31 to 33, keyword 40 to 50 and idea 51 to 57. No two members of these enums share a
 * number, so a code alone tells its level.
 */
namespace Editor.Domain.CommEnum;

/// <summary>
/// Status codes the ad platform stores per level (the same numbers as EOnlineStatus).
/// </summary>
public enum EAccountMemStatus
{
    UnPay = 1,
    Normal = 2,
    BalanceIsZero = 3,
    NotAudit = 4,
    /// <summary>
    /// No account member has 5, or any of 8 to 10.
    /// </summary>
    Auditing = 6,
    Banned = 7,
    BudgetNotEnough = 11
}

public enum EPlanMemStatus
{
    Effective = 21,
    PauseSchedule = 22,
    Pause = 23,
    NotEnoughPlanBudget = 24,
    NotEnoughAccountBudget = 25
}

public enum EGroupMemStatus
{
    Effective = 31,
    Pause = 32,
    PlanPause = 33
}

public enum EKeywordMemStatus
{
    MobileAudit = 40,
    Effective = 41,
    Pause = 42,
    Inadvisabl = 43,
    SearchIsInvalid = 44,
    ToBeActivated = 45,
    Auditing = 46,
    LowSearch = 47,
    PartIsInvalid = 48,
    ComputerSearchIsInvalid = 49,
    /// <summary>
    /// The last keyword code, 50, sits directly below the idea block, which starts at 51.
    /// </summary>
    MobileSearchIsInvalid = 50
}

public enum EIdeaMemStatus
{
    Effective = 51,
    Pause = 52,
    Inadvisabl = 53,
    ToBeActivated = 54,
    Auditing = 55,
    PartIsInvalid = 56,
    MobileAudit = 57
}
