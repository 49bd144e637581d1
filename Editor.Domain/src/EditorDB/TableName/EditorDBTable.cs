/*
 * Names of the editor database tables as constants, each equal to its own identifier: entity
 * tables, the log and negative-word tables, and one report table for each level.
 */
namespace Editor.Domain.EditorDB.TableName
{
    public class EditorDBTable
    {
        public const string JW_Account = "JW_Account";
        public const string JW_Plan = "JW_Plan";
        public const string JW_Group = "JW_Group";
        public const string JW_Keyword = "JW_Keyword";
        public const string JW_Idea = "JW_Idea";
        public const string JW_DBInfo = "JW_DBInfo";

        public const string JW_LogRpt = "JW_LogRpt";
        public const string JW_NegativeWord = "JW_NegativeWord";

        /// <summary>
        /// Report tables for account, group, idea, keyword and plan, paired with the entity tables
        /// above.
        /// </summary>
        public const string JW_AccountRpt = "JW_AccountRpt";
        public const string JW_GroupRpt = "JW_GroupRpt";
        public const string JW_IdeaRpt = "JW_IdeaRpt";
        public const string JW_KeywordRpt = "JW_KeywordRpt";
        public const string JW_PlanRpt = "JW_PlanRpt";
    }
}
