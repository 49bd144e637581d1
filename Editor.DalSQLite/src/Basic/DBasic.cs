using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Text;
using Editor.DalInterface.Basic;
using Editor.DalSQLite.Manager;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Pro.Common;
using SqlClauses;

namespace Editor.DalSQLite.Basic
{
    /// <summary>
    /// Base of every data access class: builds the where, sort, group and column parts, binds
    /// parameters by name, runs custom commands and readers, and maps an entity to command
    /// parameters and reader rows through its SqlGet/SqlSet methods. The Table builders are the
    /// DAccount shapes for a table given by name, used by the classes that lacked them.
    /// </summary>
    public class DBasic : IBasic
    {
        #region 属性
        /// <summary>
        /// 参数前缀
        /// </summary>
        public string ParameterPrefix
        {
            get { return "@"; }
        }

        /// <summary>
        /// 计划表名(由DPlan的构造函数赋值)
        /// </summary>
        protected string planTableName;
        #endregion

        #region 条件/排序/分组/列
        /// <summary>
        /// 获取条件
        /// </summary>
        protected SqlWhere GetWhere(string aTableName, string aColumnName, ESqlConnectionSign aConnectionSign, ESqlSearchSign aSearchSign, object aValue, bool aValueIsColumn = false, string aTag = "")
        {
            return new SqlWhere { TableName = aTableName, ColumnName = aColumnName, Connection = aConnectionSign, Search = aSearchSign, Value = aValue, ValueIsColumn = aValueIsColumn, Tag = aTag };
        }

        /// <summary>
        /// 获取排序
        /// </summary>
        protected SqlSort GetSort(string aTableName, string aColumnName, ESqlOrder aOrder)
        {
            return new SqlSort { TableName = aTableName, ColumnName = aColumnName, Order = aOrder };
        }

        /// <summary>
        /// 获取分组
        /// </summary>
        protected SqlGroup GetGroup(string aTableName, string aColumnName)
        {
            return new SqlGroup { TableName = aTableName, ColumnName = aColumnName };
        }

        /// <summary>
        /// 获取列
        /// </summary>
        protected SqlColumn GetColumn(string aTableName, string aColumnName)
        {
            return new SqlColumn { TableName = aTableName, ColumnName = aColumnName };
        }
        #endregion

        #region 参数
        /// <summary>
        /// 设置参数: a parameter of the same name (with or without "@") is replaced, so its type
        /// follows the new value; otherwise one is added.
        /// </summary>
        public void SetParameter(DbCommand aComm, string aName, object aValue)
        {
            for (int i = 0; i < aComm.Parameters.Count; i++)
            {
                if (aComm.Parameters[i].ParameterName.TrimStart('@') == aName.TrimStart('@'))
                {
                    aComm.Parameters.RemoveAt(i);
                    break;
                }
            }
            aComm.Parameters.Add(new SQLiteParameter(aName, aValue));
        }

        /// <summary>
        /// 以"@列名"绑定实体SqlGet方法的值；不给列时绑定实体的全部列
        /// </summary>
        public void SetModelParameter(DbCommand aComm, object aModel, params string[] aColumns)
        {
            foreach (string lCol in (aColumns == null || aColumns.Length == 0) ? GetModelColumns(aModel.GetType()).ToArray() : aColumns)
            {
                MethodInfo lGet = aModel.GetType().GetMethod("SqlGet" + lCol, Type.EmptyTypes);
                if (lGet != null)
                    SetParameter(aComm, ParameterPrefix + lCol, lGet.Invoke(aModel, null));
            }
        }

        /// <summary>
        /// 实体的列: the names of its SqlGet methods, in declaration order.
        /// </summary>
        protected static List<string> GetModelColumns(Type aModelType)
        {
            return aModelType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name.StartsWith("SqlGet") && m.GetParameters().Length == 0)
                .OrderBy(m => m.MetadataToken)
                .Select(m => m.Name.Substring(6)).Distinct().ToList();
        }
        #endregion

        #region 执行
        /// <summary>
        /// 获取自定义命令对象
        /// </summary>
        public DbCommand GetCustomCommand(DbConnection aConn, string aSql)
        {
            DbCommand lCmd = new SQLiteCommand();
            lCmd.Connection = aConn;
            lCmd.CommandText = aSql;
            return lCmd;
        }

        /// <summary>
        /// 获取自定义命令对象(带参数)
        /// </summary>
        public DbCommand GetCustomCommand(DbConnection aConn, string aSql, List<DbParameter> aParams)
        {
            DbCommand lCmd = GetCustomCommand(aConn, aSql);
            lCmd.Parameters.AddRange(aParams.ToArray());
            return lCmd;
        }

        /// <summary>
        /// 执行并返回首行首列
        /// </summary>
        public object ExecuteScalar(DbConnection aConn, string aSql, params DbParameter[] aParams)
        {
            using (DbCommand lCmd = GetCustomCommand(aConn, aSql, aParams.ToList()))
            {
                return lCmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行查询，读取器登记到DataReaderManager，回调后关闭
        /// </summary>
        public void ExecuteReader(DbCommand aComm, IDbDataReaderCallBack aCallBack)
        {
            using (DbDataReader lReader = aComm.ExecuteReader())
            {
                DataReaderManager.Add(aComm.Connection.ConnectionString, lReader);
                aCallBack(lReader);
            }
        }

        /// <summary>
        /// 执行查询并把每行经实体的SqlSet方法转为实体. A column the entity has no SqlSet for is
        /// skipped; each value is converted to the type the entity's SqlGet returns, which is the
        /// type its SqlSet unboxes (where SqlGet returns an enum, SqlSet unboxes the column's own
        /// type, which the schema declares, so the value is passed as read); NULL gives null for
        /// text and leaves other fields as they are.
        /// </summary>
        public List<T> GetList<T>(DbCommand aComm) where T : new()
        {
            List<T> lResult = new List<T>();
            ExecuteReader(aComm, delegate (DbDataReader aRead)
            {
                MethodInfo[] lSets = new MethodInfo[aRead.FieldCount];
                Type[] lTypes = new Type[aRead.FieldCount];
                for (int i = 0; i < aRead.FieldCount; i++)
                {
                    MethodInfo lGet = typeof(T).GetMethod("SqlGet" + aRead.GetName(i), Type.EmptyTypes);
                    if (lGet == null)
                        continue;
                    lSets[i] = typeof(T).GetMethod("SqlSet" + aRead.GetName(i), new[] { typeof(object) });
                    lTypes[i] = lGet.ReturnType;
                }
                while (aRead.Read())
                {
                    T lModel = new T();
                    for (int i = 0; i < aRead.FieldCount; i++)
                    {
                        if (lSets[i] == null || (aRead.IsDBNull(i) && lTypes[i] != typeof(string)))
                            continue;
                        object lValue = aRead.IsDBNull(i) ? null : lTypes[i].IsEnum ? aRead.GetValue(i) : Convert.ChangeType(aRead.GetValue(i), lTypes[i]);
                        lSets[i].Invoke(lModel, new[] { lValue });
                    }
                    lResult.Add(lModel);
                }
            });
            return lResult;
        }
        #endregion

        #region 表命令(按表名)
        /// <summary>
        /// 获取查询命令对象: WHERE, then GROUP BY, then ORDER BY.
        /// </summary>
        protected DbCommand GetTableSelectCommand(DbConnection aConn, string aTableName, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, SqlColumn[] aColumns)
        {
            StringBuilder lSB = new StringBuilder();
            List<SQLiteParameter> lParams = new List<SQLiteParameter>();
            lSB.Append("SELECT ");
            if (aColumns == null || aColumns.Length == 0)
                lSB.Append(aTableName + ".* ");
            else
                lSB.Append(string.Join(" ,", aColumns.Select(c => string.IsNullOrEmpty(c.TableName) ? c.ColumnName : c.TableName + "." + c.ColumnName)) + " ");
            lSB.Append("FROM " + aTableName + " ");
            SqlClauseHelper.AppendWhereClause(lSB, aWhere, lParams);
            SqlClauseHelper.AppendGroupByClause(lSB, aGroups);
            SqlClauseHelper.AppendOrderByClause(lSB, aSorts);
            return GetCustomCommand(aConn, lSB.ToString(), lParams.Cast<DbParameter>().ToList());
        }

        /// <summary>
        /// 获取插入命令对象: every column of the entity type, "@"+column placeholders left unbound
        /// (SetModelParameter binds them).
        /// </summary>
        protected DbCommand GetTableInsertCommand(DbConnection aConn, string aTableName, Type aModelType)
        {
            List<string> lCols = GetModelColumns(aModelType);
            string lSql = "INSERT INTO " + aTableName + " (" + string.Join(" , ", lCols) + ") VALUES (@" + string.Join(" , @", lCols) + ");";
            return GetCustomCommand(aConn, lSql);
        }

        /// <summary>
        /// 获取插入或替换命令对象: as GetTableInsertCommand; a row of the same primary key is replaced.
        /// </summary>
        protected DbCommand GetTableReplaceCommand(DbConnection aConn, string aTableName, Type aModelType)
        {
            List<string> lCols = GetModelColumns(aModelType);
            return GetCustomCommand(aConn, "INSERT OR REPLACE INTO " + aTableName + " (" + string.Join(" , ", lCols) + ") VALUES (@" + string.Join(" , @", lCols) + ");");
        }

        /// <summary>
        /// 获取更新命令对象: "Col = @Col" for each column, the values left to the caller; with no
        /// columns a harmless SELECT 1.
        /// </summary>
        protected DbCommand GetTableUpdateCommand(DbConnection aConn, string aTableName, List<SqlWhere> aWhere, string[] aColumns)
        {
            if (aColumns == null || aColumns.Length == 0)
                return GetCustomCommand(aConn, "SELECT 1;");
            StringBuilder lSB = new StringBuilder();
            List<SQLiteParameter> lParams = new List<SQLiteParameter>();
            lSB.Append("UPDATE " + aTableName + " SET " + string.Join(" ,", aColumns.Select(c => c + " = @" + c)) + " ");
            SqlClauseHelper.AppendWhereClause(lSB, aWhere, lParams);
            lSB.Append(";");
            return GetCustomCommand(aConn, lSB.ToString(), lParams.Cast<DbParameter>().ToList());
        }

        /// <summary>
        /// UUID等于条件(单行命令用)
        /// </summary>
        protected List<SqlWhere> GetUuidWhere(string aTableName, long aUuid)
        {
            return new List<SqlWhere> { GetWhere(aTableName, "UUID", ESqlConnectionSign.And, ESqlSearchSign.Equal, aUuid) };
        }

        /// <summary>
        /// 获取还原命令对象, as DAccount's: every column with a Bak twin gets its Bak value back,
        /// LocalStatus is cleared, NeedSync set to 0 and LastModifyTime stamped.
        /// </summary>
        protected DbCommand GetTableRestoreCommand(DbConnection aConn, string aTableName, Type aModelType, List<SqlWhere> aWhere)
        {
            return GetTableBakCommand(aConn, aTableName, aModelType, aWhere, true, null);
        }

        /// <summary>
        /// 获取上传完成命令对象, as DAccount's: every Bak column takes a snapshot of its column,
        /// LocalStatus is cleared, NeedSync set to 0, LastModifyTime stamped and, for an added row,
        /// ID set to the ID the platform gave.
        /// </summary>
        protected DbCommand GetTableUploadCommand(DbConnection aConn, string aTableName, Type aModelType, long aUuid, long? aID)
        {
            return GetTableBakCommand(aConn, aTableName, aModelType, GetUuidWhere(aTableName, aUuid), false, aID);
        }

        private DbCommand GetTableBakCommand(DbConnection aConn, string aTableName, Type aModelType, List<SqlWhere> aWhere, bool aRestore, long? aID)
        {
            List<string> lCols = GetModelColumns(aModelType);
            StringBuilder lSB = new StringBuilder("UPDATE " + aTableName + " SET LocalStatus = @LocalStatus , NeedSync = @NeedSync , LastModifyTime = @LastModifyTime ");
            foreach (string lCol in lCols.Where(c => lCols.Contains(c + "Bak")))
                lSB.Append(aRestore ? " , " + lCol + " = " + lCol + "Bak " : " , " + lCol + "Bak = " + lCol + " ");
            if (aID.HasValue)
                lSB.Append(" , ID = @ID ");
            List<SQLiteParameter> lParams = new List<SQLiteParameter>();
            SqlClauseHelper.AppendWhereClause(lSB, aWhere, lParams);
            lSB.Append(";");
            DbCommand lCmd = GetCustomCommand(aConn, lSB.ToString(), lParams.Cast<DbParameter>().ToList());
            SetParameter(lCmd, "@LocalStatus", "");
            SetParameter(lCmd, "@NeedSync", 0);
            SetParameter(lCmd, "@LastModifyTime", MyTools.CurrentDateTime());
            if (aID.HasValue)
                SetParameter(lCmd, "@ID", aID.Value);
            return lCmd;
        }
        #endregion
    }
}
