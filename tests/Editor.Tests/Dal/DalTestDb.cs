using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Threading;
using Editor.DalInterface.Basic;
using Editor.DalSQLite.Manager;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.Tests.Dal
{
    /// <summary>
    /// Databases for the DAL tests: the data folder points at a new temporary folder of this run
    /// (runs side by side do not share it) and every call gets a database of its own through the
    /// DB manager.
    /// </summary>
    internal static class DalTestDb
    {
        internal static readonly DBManager Manager = new DBManager();

        static DalTestDb()
        {
            EditorConfig.SysBaseFilePath = Path.Combine(Path.GetTempPath(), "EditorDalTests", Guid.NewGuid().ToString("N"));
        }

        private static long mNextKey;

        /// <summary>
        /// A key of its own: a number, as an account id is.
        /// </summary>
        internal static DBKey NewKey(EDBType aType)
        {
            return new DBKey { Key = Interlocked.Increment(ref mNextKey).ToString(), DBType = aType };
        }

        internal static DbConnection Open(EDBType aType)
        {
            return Manager.DBConn.GetConn(NewKey(aType));
        }

        internal static List<T> SelectByUuid<T>(ITable aDal, DbConnection aConn, long aUuid) where T : new()
        {
            return aDal.GetList<T>(aDal.GetSelectCommand(aConn, new List<SqlWhere> { aDal.GetWhereEqual(ESqlConnectionSign.And, "UUID", aUuid) }, null, null));
        }
    }
}
