using System.Text;
using System.Data.Common;
using System.Data.SQLite;

using Editor.DalInterface;
using Editor.DalInterface.EditorDB;
using Editor.Domain.EditorDB;
using Pro.Common;
using Editor.DalSQLite.Basic;


namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// Data access for the plan table. Only the replace command is built here; its parameters are
    /// named but never created or given values, so the caller must add one "@"-prefixed parameter
    /// per column before executing.
    /// </summary>
    public class DPlan : DBasic, IPlan
    {
        //插入和更新数据
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DbCommand GetReplaceCommand(DbConnection aConn)
        {
            StringBuilder cColumns = new StringBuilder();
            int cCntOn = 0;
            // REPLACE INTO is SQLite's INSERT OR REPLACE. When a row already holds the same
            // primary key or a unique value, that row is deleted and a new one is inserted.
            // Columns not named in the list therefore fall back to their defaults instead of
            // keeping their old values, so every stored field of a plan must appear in both lists.
            cColumns.Append("REPLACE INTO " + JW_Plan.TableName + "(");
            // The counter is reset before each list. It is zero only for the first column, so a
            // comma goes before every column except the first. The two lists come out as "a,b,c",
            // with no leading or trailing comma.
            cCntOn = 0;
            // This test is always false here because the counter was just zeroed. It is kept so
            // that every column block has the same shape and any block can be moved, added or
            // removed without changing the comma logic.
            if (cCntOn > 0)
                cColumns.Append(",");
            // The column order here has to match the placeholder order in the values list below.
            // REPLACE pairs columns with values by position, not by name, so reordering only one
            // list silently stores fields in the wrong columns.
            cColumns.Append(JW_Plan.Field.ID.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.Name.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.Description.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.PlanType.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.Flag.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.ParentCode.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.Code.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.Color.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            // SpliteTime, IsMerage*, IsMerageFeatureDateset and IsRepalceReshInfo must stay
            // spelled exactly as the Field definitions give them. The same Name values build both
            // the column list and the parameter names, so they have to match the table's real
            // column names.
            cColumns.Append(JW_Plan.Field.SpliteTime.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.ModifiedTime.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsBasePlan.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.Scale.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsUseTagDic.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsMerageFeatureClass.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsMerageFeatureDateset.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsMerageMap.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.CustomMergeTable.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.SplitType.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.CustomSplitTable.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.DesMapServerIP.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.SrcMapServerIP.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.BoundaryShp.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.BoundaryDb.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.BoundaryMDB.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.BoundaryTable.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.BoundarySde.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.BoundaryDataSet.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.BoundaryWxw.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsDelWxw.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsMerageRawChange.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.MergeRawidDef.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsRepalceReshInfo.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.IsGeometryCheck.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append(JW_Plan.Field.BoundClipType.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            // BufferLength is the last column, so no comma follows it. A new column belongs before
            // the closing parenthesis here, and in the same position in the values list, keeping
            // the two lists equal in length. With 35 columns there must be 35 placeholders.
            cColumns.Append(JW_Plan.Field.BufferLength.Name);
            cCntOn++;
            cColumns.Append(")");
            cColumns.Append(" values(");
            // The values list restarts the counter so its commas follow the same rule as the
            // column list. Each placeholder is "@" plus the column name, which is the name the
            // caller must use when adding the matching parameter.
            cCntOn = 0;
            if (cCntOn > 0)
                cColumns.Append(",");
            // The placeholders are parameters rather than text joined into the SQL, so plan values
            // are never parsed as SQL. Names, paths, server addresses and table names containing
            // quotes or commas are stored as they are.
            cColumns.Append("@" + JW_Plan.Field.ID.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.Name.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.Description.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.PlanType.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.Flag.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.ParentCode.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.Code.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.Color.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.SpliteTime.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.ModifiedTime.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsBasePlan.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.Scale.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsUseTagDic.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsMerageFeatureClass.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsMerageFeatureDateset.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsMerageMap.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.CustomMergeTable.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.SplitType.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.CustomSplitTable.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.DesMapServerIP.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.SrcMapServerIP.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.BoundaryShp.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.BoundaryDb.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.BoundaryMDB.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.BoundaryTable.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.BoundarySde.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.BoundaryDataSet.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.BoundaryWxw.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsDelWxw.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsMerageRawChange.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.MergeRawidDef.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsRepalceReshInfo.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.IsGeometryCheck.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + JW_Plan.Field.BoundClipType.Name);
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            // The closing placeholder pairs with BufferLength. The count of "@" names here must
            // equal the count of columns above, or SQLite rejects the statement for a mismatched
            // number of values.
            cColumns.Append("@" + JW_Plan.Field.BufferLength.Name);
            cCntOn++;
            cColumns.Append(")");
            // The command holds only text and a connection. Running it with any of the named
            // parameters left unbound fails, or writes nulls, depending on the provider, so every
            // "@" name listed above must be bound by the caller.
            DbCommand aCommand = new SQLiteCommand();
            // The command is tied to the given connection but neither opens it nor joins a
            // transaction. Opening the connection and assigning any transaction is left to the
            // caller. The caller also owns the returned command and is responsible for disposing
            // of it.
            aCommand.Connection = aConn;
            aCommand.CommandText = cColumns.ToString();
            return aCommand;
        }
    }
}
