/*
 * Models one WHERE condition: a column that may be table-qualified, a value, a search kind from
 * ESqlSearchSign and a connection kind from ESqlConnectionSign. Child conditions can be held in
 * Wheres, so conditions form a tree. Unlike the sort and group models, it defines no text form and
 * no equality, so two conditions are equal only when they are the same object.
 */
using Editor.Domain.SQL.Enum;
using System.Collections.Generic;

namespace Editor.Domain.SQL.Model
{
    public class SqlWhere
    {
        private string tableName;
        private string columnName;
        /// <summary>
        /// Typed as object, so any value can be stored; nothing is converted or checked on
        /// assignment.
        /// </summary>
        private object value;
        private ESqlSearchSign search;
        private ESqlConnectionSign connection;
        /// <summary>
        /// Stays null until it is assigned; the constructor creates no list, so code that walks
        /// child conditions must check for null first.
        /// </summary>
        private List<SqlWhere> wheres;
        private bool valueIsColumn;
        private string tag;

        /// <summary>
        /// This stores false explicitly, which is also the default for a bool field.
        /// </summary>
        public SqlWhere()
        {
            ValueIsColumn = false;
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

        public object Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }

        public ESqlSearchSign Search
        {
            get
            {
                return search;
            }

            set
            {
                search = value;
            }
        }

        public ESqlConnectionSign Connection
        {
            get
            {
                return connection;
            }

            set
            {
                connection = value;
            }
        }

        public List<SqlWhere> Wheres
        {
            get
            {
                return wheres;
            }

            set
            {
                wheres = value;
            }
        }

        public bool ValueIsColumn
        {
            get
            {
                return valueIsColumn;
            }

            set
            {
                valueIsColumn = value;
            }
        }

        public string Tag
        {
            // Stored and returned as given; nothing in this class reads it.
            get
            {
                return tag;
            }

            set
            {
                tag = value;
            }
        }
    }
}
