using System.Collections.Generic;
using System.Data.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// The keyword builders on the editor's keyword columns (CKeyword) beside the pieces whose
    /// insert and restore name another program's columns.
    /// </summary>
    public partial class DKeyword : DBasic, IKeyword
    {
        /// <summary>
        /// 获取新增命令对象: every keyword column, bound with SetModelParameter(aComm, aModel).
        /// </summary>
        public DbCommand GetAddCommand(DbConnection aConn) { return GetTableInsertCommand(aConn, keywordTableName, typeof(JW_Keyword)); }

        /// <summary>
        /// 获取还原命令对象: the Bak values back, as DAccount's restore.
        /// </summary>
        public DbCommand GetRestoreBakCommand(DbConnection aConn, List<SqlWhere> aWhere) { return GetTableRestoreCommand(aConn, keywordTableName, typeof(JW_Keyword), aWhere); }
    }
}
