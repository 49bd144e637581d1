/*
 * Translates a status number read from storage into one EOnlineStatus value, choosing which status
 * enum to compare against by the kind of record given. The outer switch picks the record kind, and
 * each inner switch compares the raw int with that kind's status enum cast to int. The same number
 * can therefore mean different statuses for different kinds. Any pair with no match yields
 * EOnlineStatus.None rather than throwing, so callers must treat None as "unknown" as well as "no
 * status".
 */
using Editor.Domain.CommEnum;

namespace Editor.Domain.Common
{
    public class OnlineStatusHelper
    {
        /// <summary>
        /// MemStatus转换为EOnlineStatus
        /// MemStatus是数据库中存储的
        /// EOnlineStatus 是枚举
        /// </summary>
        /// <param name="aDataType"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static CommEnum.EOnlineStatus GetOnlineStatus(EDataType aDataType, int aValue)
        {
            // Only Idea, Keyword, Account, Plan and Group have mappings; when an inner switch
            // finds no match it breaks out to the final None return.
            switch (aDataType)
            {
                //创意
                case EDataType.Idea:
                    // Case labels must be distinct constants, so the EIdeaMemStatus members listed
                    // here cannot share a number; a member added to that enum but not here maps to
                    // None.
                    switch (aValue)
                    {
                        case (int)EIdeaMemStatus.Effective:
                            return EOnlineStatus.Idea_Effective;
                        case (int)EIdeaMemStatus.Pause:
                            return EOnlineStatus.Idea_Pause;
                        case (int)EIdeaMemStatus.Inadvisabl:
                            return EOnlineStatus.Idea_Inadvisabl;
                        case (int)EIdeaMemStatus.ToBeActivated:
                            return EOnlineStatus.Idea_ToBeActivated;
                        case (int)EIdeaMemStatus.Auditing:
                            return EOnlineStatus.Idea_Auditing;
                        case (int)EIdeaMemStatus.PartIsInvalid:
                            return EOnlineStatus.Idea_PartIsInvalid;
                        case (int)EIdeaMemStatus.MobileAudit:
                            // The mobile-audit state is reported as a variant of the effective
                            // status, not as an auditing status.
                            return EOnlineStatus.Idea_Effective_MobileAudit;
                    }
                    break;

                //关键词
                case EDataType.Keyword:
                    // Keyword has the most states of the five kinds, with computer and mobile
                    // search-invalid states kept apart from the general SearchIsInvalid.
                    switch (aValue)
                    {
                        case (int)EKeywordMemStatus.MobileAudit:
                            return EOnlineStatus.Keyword_Effective_MobileAudit;
                        case (int)EKeywordMemStatus.Effective:
                            return EOnlineStatus.Keyword_Effective;
                        case (int)EKeywordMemStatus.Pause:
                            return EOnlineStatus.Keyword_Pause;
                        case (int)EKeywordMemStatus.Inadvisabl:
                            return EOnlineStatus.Keyword_Inadvisabl;
                        case (int)EKeywordMemStatus.SearchIsInvalid:
                            return EOnlineStatus.Keyword_SearchIsInvalid;
                        case (int)EKeywordMemStatus.ToBeActivated:
                            return EOnlineStatus.Keyword_ToBeActivated;
                        case (int)EKeywordMemStatus.Auditing:
                            return EOnlineStatus.Keyword_Auditing;
                        case (int)EKeywordMemStatus.LowSearch:
                            return EOnlineStatus.Keyword_LowSearch;
                        case (int)EKeywordMemStatus.PartIsInvalid:
                            return EOnlineStatus.Keyword_PartIsInvalid;
                        case (int)EKeywordMemStatus.ComputerSearchIsInvalid:
                            return EOnlineStatus.Keyword_ComputerSearchIsInvalid;
                        case (int)EKeywordMemStatus.MobileSearchIsInvalid:
                            return EOnlineStatus.Keyword_MobileSearchIsInvalid;
                    }
                    break;
                //账户
                case EDataType.Account:
                    switch (aValue)
                    {
                        case (int)EAccountMemStatus.UnPay:
                            return EOnlineStatus.Account_UnPay;
                        case (int)EAccountMemStatus.Normal:
                            // The stored Normal state is reported under the Account_Effect name,
                            // so a search for a Normal result will not find it.
                            return EOnlineStatus.Account_Effect;
                        case (int)EAccountMemStatus.BalanceIsZero:
                            return EOnlineStatus.Account_BalanceIsZero;
                        case (int)EAccountMemStatus.NotAudit:
                            return EOnlineStatus.Account_NotAudit;
                        case (int)EAccountMemStatus.Auditing:
                            return EOnlineStatus.Account_Auditing;
                        case (int)EAccountMemStatus.Banned:
                            return EOnlineStatus.Account_Banned;
                        case (int)EAccountMemStatus.BudgetNotEnough:
                            return EOnlineStatus.Account_BudgetNotEnough;
                    }
                    break;
                //计划
                case EDataType.Plan:
                    // Plan separates a short plan budget from a short account budget, giving two
                    // statuses.
                    switch (aValue)
                    {
                        case (int)EPlanMemStatus.Effective:
                            return EOnlineStatus.Plan_Effective;
                        case (int)EPlanMemStatus.PauseSchedule:
                            return EOnlineStatus.Plan_PauseSchedule;
                        case (int)EPlanMemStatus.Pause:
                            return EOnlineStatus.Plan_Pause;
                        case (int)EPlanMemStatus.NotEnoughPlanBudget:
                            return EOnlineStatus.Plan_NotEnoughPlanBudget;
                        case (int)EPlanMemStatus.NotEnoughAccountBudget:
                            return EOnlineStatus.Plan_NotEnoughAccountBudget;
                    }
                    break;
                //组
                case EDataType.Group:
                    // A group paused because its plan is paused gets its own status, apart from a
                    // group paused directly.
                    switch (aValue)
                    {
                        case (int)EGroupMemStatus.Effective:
                            return EOnlineStatus.Group_Effective;
                        case (int)EGroupMemStatus.Pause:
                            return EOnlineStatus.Group_Pause;
                        case (int)EGroupMemStatus.PlanPause:
                            return EOnlineStatus.Group_PlanPause;
                    }
                    break;
                // An unmapped record kind returns None at once, the same result as the final
                // fallback.
                default:
                    return EOnlineStatus.None;

            }

            // Reached only when the record kind has a mapping but the number matched none of its
            // cases, for example Group with a value equal to no EGroupMemStatus member.
            return EOnlineStatus.None;
        }
    }
}
