/*
 * Describes one ORDER BY term: a column, an optional table qualifier and a direction taken from
 * ESqlOrder. Its rendered text also serves as its hash and equality key.
 */
using Editor.Domain.SQL.Enum;

namespace Editor.Domain.SQL.Model
{
    public class SqlSort
    {
        private string tableName;
        private string columnName;
        private ESqlOrder order;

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

        public ESqlOrder Order
        {
            get
            {
                return order;
            }

            set
            {
                order = value;
            }
        }

        /// <summary>
        /// The direction is appended through the enum's ToString, so the member name itself becomes
        /// SQL text; table t and column c give `t`.`c`, then a space and that name. A blank column
        /// gives an empty string, whatever the order.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(ColumnName))
                return string.Empty;
            else if (string.IsNullOrEmpty(TableName))
                return "`" + ColumnName + "` " + Order.ToString();
            else
                return "`" + TableName + "`.`" + ColumnName + "` " + Order.ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// The direction is part of the compared text, so the same column sorted two different ways
        /// counts as two distinct terms.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || typeof(SqlSort) != obj.GetType())
                return false;
            if (GetHashCode() == obj.GetHashCode())
                return true;
            return false;
        }
    }
}
