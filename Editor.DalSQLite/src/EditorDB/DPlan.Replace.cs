/*
 * Builds the SQL text of an SQLite REPLACE INTO statement that writes one row to the plan table
 * across 35 fixed columns, then wraps it in a new SQLiteCommand bound to the caller's connection.
 * The column list and the values list are built in the same order in one StringBuilder, and a
 * running counter decides where the commas go. The method does not open the connection, add
 * parameters or execute anything. It only returns the prepared command, so the caller supplies the
 * @-named values and runs it. SQLite's REPLACE inserts the row, or on a primary key or unique
 * conflict deletes the clashing row and inserts this one in its place.
 */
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
    public partial class DPlan : DBasic, IPlan
    {
        //插入和更新数据
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DbCommand GetReplaceCommand(DbConnection aConn)
        {
            // One buffer holds the whole statement. The column list is written first, then "
            // values(", then the placeholders, so the text comes out as REPLACE INTO
            // table(ID,Name,...,BufferLength) values(@ID,@Name,...,@BufferLength).
            StringBuilder cColumns = new StringBuilder();
            int cCntOn = 0;
            // The table name is spliced into the text rather than bound, because SQLite accepts
            // parameters only for values, not for identifiers such as table names.
            cColumns.Append("REPLACE INTO " + JW_Plan.TableName + "(");
            // The counter holds how many items are already in the current list. Resetting it to
            // zero here keeps the first column from getting a leading comma.
            cCntOn = 0;
            // Every item follows the same three steps: prepend a comma if any item came before,
            // append the name, then bump the counter. At the start the counter is 0, so there is
            // no comma, "ID" is appended and the counter becomes 1. Next come "," and "Name" and
            // the counter becomes 2, giving "ID,Name".
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("ID");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("Name");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("Description");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("PlanType");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("Flag");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("ParentCode");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("Code");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("Color");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("SpliteTime");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            // Columns are written in a fixed order that the values list below repeats exactly.
            // VALUES is matched to the column list by position, so a column added, removed or
            // moved here must change at the same place there, or values land in the wrong columns.
            cColumns.Append("ModifiedTime");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsBasePlan");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("Scale");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsUseTagDic");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsMerageFeatureClass");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsMerageFeatureDateset");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsMerageMap");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("CustomMergeTable");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("SplitType");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("CustomSplitTable");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("DesMapServerIP");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("SrcMapServerIP");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BoundaryShp");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BoundaryDb");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BoundaryMDB");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BoundaryTable");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BoundarySde");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BoundaryDataSet");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BoundaryWxw");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsDelWxw");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsMerageRawChange");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("MergeRawidDef");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsRepalceReshInfo");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("IsGeometryCheck");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BoundClipType");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("BufferLength");
            cCntOn++;
            // This closes the column list. The counter still holds the column count here, and it
            // is reset before the placeholders are written.
            cColumns.Append(")");
            cColumns.Append(" values(");
            // Restarting at zero gives the placeholder list the same rule as the column list: no
            // comma before @ID, and one before every later placeholder.
            cCntOn = 0;
            if (cCntOn > 0)
                cColumns.Append(",");
            // Each placeholder is "@" plus its column name, for example @ParentCode for
            // ParentCode. Parameters the caller attaches to the returned command have to carry
            // these names to be bound to the right slots.
            cColumns.Append("@" + "ID");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "Name");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "Description");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "PlanType");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "Flag");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "ParentCode");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "Code");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "Color");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "SpliteTime");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "ModifiedTime");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsBasePlan");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "Scale");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsUseTagDic");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsMerageFeatureClass");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsMerageFeatureDateset");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsMerageMap");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "CustomMergeTable");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "SplitType");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "CustomSplitTable");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "DesMapServerIP");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "SrcMapServerIP");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "BoundaryShp");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "BoundaryDb");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "BoundaryMDB");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "BoundaryTable");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "BoundarySde");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "BoundaryDataSet");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "BoundaryWxw");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsDelWxw");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsMerageRawChange");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "MergeRawidDef");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsRepalceReshInfo");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "IsGeometryCheck");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            cColumns.Append("@" + "BoundClipType");
            cCntOn++;
            if (cCntOn > 0)
                cColumns.Append(",");
            // The last placeholder, like the last column, gets its comma from the step before it
            // and none after, so the list ends directly at the closing parenthesis.
            cColumns.Append("@" + "BufferLength");
            cCntOn++;
            cColumns.Append(")");
            // A SQLiteCommand is created directly even though the return type is the
            // provider-neutral DbCommand. Callers can handle it through the base type while it
            // stays tied to System.Data.SQLite.
            DbCommand aCommand = new SQLiteCommand();
            // aConn is assigned as given, without a null check and without being opened. Its state
            // when the command runs is whatever the caller has set up.
            aCommand.Connection = aConn;
            aCommand.CommandText = cColumns.ToString();
            // The returned command is not disposed here, so the caller owns it and disposes it
            // after adding parameters and executing it.
            return aCommand;
        }
    }
}
