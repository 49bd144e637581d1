/*
 * Names one column, optionally table-qualified, for a GROUP BY list. Its backtick-quoted text form
 * also serves as its hash and equality key.
 */
namespace Editor.Domain.SQL.Model
{
    public class SqlGroup
    {
        private string columnName;
        private string tableName;

        public string ColumnName
        {
            get
            {
                return columnName;
            }

            set
            {
                columnName = value;
            }
        }

        public string TableName
        {
            get
            {
                return tableName;
            }

            set
            {
                tableName = value;
            }
        }

        /// <summary>
        /// A blank column gives an empty string whatever the table holds; table t and column c give
        /// `t`.`c`, and column c with no table gives `c`.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(ColumnName))
                return string.Empty;
            else if (string.IsNullOrEmpty(TableName))
                return "`" + ColumnName + "`";
            else
                return "`" + TableName + "`.`" + ColumnName + "`";
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// The exact type must match, so a subclass instance never equals a SqlGroup; otherwise
        /// equality comes from comparing the hashes of the two rendered strings.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || typeof(SqlGroup) != obj.GetType())
                return false;
            if (GetHashCode() == obj.GetHashCode())
                return true;
            return false;
        }
    }
}
