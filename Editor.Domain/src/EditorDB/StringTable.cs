namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// The pool of the strings the build hides (JW_Account's property names, table name and key);
    /// it decodes nothing and gives no hidden text.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int aOffset)
        {
            return string.Empty;
        }
    }

    public static class JWHelp
    {
        /// <summary>
        /// JW_Plan's table name.
        /// </summary>
        public static string GetTableName()
        {
            return TableName.EditorDBTable.JW_Plan;
        }
    }

    public static class AccountBudgetType
    {
        /// <summary>
        /// An account with no budget limit.
        /// </summary>
        public const CommEnum.EBudgetType NoBudget = CommEnum.EBudgetType.Unlimited;
    }
}
