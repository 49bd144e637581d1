/*
 * Holds a column name and an optional table name as two plain settable strings; unlike the group
 * and sort models it has no quoting, text form or equality of its own.
 */
namespace Editor.Domain.SQL.Model
{
    public class SqlColumn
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
    }
}
