/*
 * Builds, without running it, a parameterized SQLite INSERT command for the plan table on a
 * connection the caller supplies. The SQL names 48 columns and 48 matching @-placeholders, listed
 * in the same order. No parameter values are attached, so the caller must bind one value per
 * placeholder before executing the command.
 */
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Pro.Common.Log;
using Editor.DalInterface.Basic;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using Editor.Domain;
using Editor.Domain.EditorDB;

namespace Editor.DalSQLite.EditorDB
{
    public partial class DPlan : DBasic, IPlan
    {
        
        /// <summary>
        /// Returns a SQLiteCommand typed as DbCommand, with only Connection and CommandText set.
        /// The connection is neither opened nor checked here. The caller executes the command and
        /// disposes of it.
        /// </summary>
        public DbCommand GetInsertCommand(DbConnection aConn)
        {
            StringBuilder strSqlBuilder = new StringBuilder();
            // The table name is concatenated into the text, not bound, because SQL parameters can
            // stand only for values, not identifiers.
            strSqlBuilder.Append("INSERT INTO " + JW_Plan.TableName + "(");
            // Column names are appended one per call, each followed by ", ". Adding or removing a
            // column means changing the VALUES list at the same position too. Unequal counts make
            // SQLite reject the statement, and a shifted order stores values in the wrong columns.
            strSqlBuilder.Append("TaskId, ");
            strSqlBuilder.Append("TaskName, ");
            strSqlBuilder.Append("BridgeId, ");
            strSqlBuilder.Append("BridgeName, ");
            strSqlBuilder.Append("BridgeModel, ");
            strSqlBuilder.Append("Direction, ");
            strSqlBuilder.Append("PrJt, ");
            strSqlBuilder.Append("PrJtPn, ");
            strSqlBuilder.Append("PrJtInterval, ");
            strSqlBuilder.Append("PrGj, ");
            strSqlBuilder.Append("PrGjPn, ");
            strSqlBuilder.Append("PrGjInterval, ");
            strSqlBuilder.Append("ZpSin, ");
            strSqlBuilder.Append("ZpSinInterval, ");
            strSqlBuilder.Append("ZpHsl, ");
            strSqlBuilder.Append("ZpHslInterval, ");
            strSqlBuilder.Append("ZpDc, ");
            strSqlBuilder.Append("ZpDcInterval, ");
            strSqlBuilder.Append("ZpFun1, ");
            strSqlBuilder.Append("ZpFun1Remark, ");
            strSqlBuilder.Append("ZpFun1Value, ");
            strSqlBuilder.Append("ZpFun1ValueInterval, ");
            strSqlBuilder.Append("ZpFun2, ");
            strSqlBuilder.Append("ZpFun2Remark, ");
            strSqlBuilder.Append("ZpFun2Value, ");
            strSqlBuilder.Append("ZpFun2ValueInterval, ");
            strSqlBuilder.Append("Dq451, ");
            strSqlBuilder.Append("Dq451Value, ");
            strSqlBuilder.Append("Sy, ");
            strSqlBuilder.Append("SyValue, ");
            strSqlBuilder.Append("Dw431, ");
            strSqlBuilder.Append("Dw431Value, ");
            strSqlBuilder.Append("Dw432, ");
            strSqlBuilder.Append("Dw432Value, ");
            strSqlBuilder.Append("Dw433, ");
            strSqlBuilder.Append("Dw433Value, ");
            strSqlBuilder.Append("Dw434, ");
            strSqlBuilder.Append("Dw434Value, ");
            // Time01 through Time10 are ten consecutive columns, matched by @Time01 through
            // @Time10 below.
            strSqlBuilder.Append("Time01, ");
            strSqlBuilder.Append("Time02, ");
            strSqlBuilder.Append("Time03, ");
            strSqlBuilder.Append("Time04, ");
            strSqlBuilder.Append("Time05, ");
            strSqlBuilder.Append("Time06, ");
            strSqlBuilder.Append("Time07, ");
            strSqlBuilder.Append("Time08, ");
            strSqlBuilder.Append("Time09, ");
            // The last column has no trailing comma and closes the list; a comma before ")" would
            // be a SQL syntax error.
            strSqlBuilder.Append("Time10 )");
            // The leading space keeps "VALUES" apart from the closing parenthesis of the column
            // list.
            strSqlBuilder.Append(" VALUES (");
            // Each placeholder is the column name prefixed with "@". Values are bound by these
            // names, so a caller's parameter must spell them exactly. For example, TaskId takes
            // the value of a parameter named "@TaskId".
            strSqlBuilder.Append("@TaskId, ");
            strSqlBuilder.Append("@TaskName, ");
            strSqlBuilder.Append("@BridgeId, ");
            strSqlBuilder.Append("@BridgeName, ");
            strSqlBuilder.Append("@BridgeModel, ");
            strSqlBuilder.Append("@Direction, ");
            strSqlBuilder.Append("@PrJt, ");
            strSqlBuilder.Append("@PrJtPn, ");
            strSqlBuilder.Append("@PrJtInterval, ");
            strSqlBuilder.Append("@PrGj, ");
            strSqlBuilder.Append("@PrGjPn, ");
            strSqlBuilder.Append("@PrGjInterval, ");
            strSqlBuilder.Append("@ZpSin, ");
            strSqlBuilder.Append("@ZpSinInterval, ");
            strSqlBuilder.Append("@ZpHsl, ");
            strSqlBuilder.Append("@ZpHslInterval, ");
            strSqlBuilder.Append("@ZpDc, ");
            strSqlBuilder.Append("@ZpDcInterval, ");
            strSqlBuilder.Append("@ZpFun1, ");
            strSqlBuilder.Append("@ZpFun1Remark, ");
            strSqlBuilder.Append("@ZpFun1Value, ");
            strSqlBuilder.Append("@ZpFun1ValueInterval, ");
            strSqlBuilder.Append("@ZpFun2, ");
            strSqlBuilder.Append("@ZpFun2Remark, ");
            strSqlBuilder.Append("@ZpFun2Value, ");
            strSqlBuilder.Append("@ZpFun2ValueInterval, ");
            strSqlBuilder.Append("@Dq451, ");
            strSqlBuilder.Append("@Dq451Value, ");
            strSqlBuilder.Append("@Sy, ");
            strSqlBuilder.Append("@SyValue, ");
            strSqlBuilder.Append("@Dw431, ");
            strSqlBuilder.Append("@Dw431Value, ");
            strSqlBuilder.Append("@Dw432, ");
            strSqlBuilder.Append("@Dw432Value, ");
            strSqlBuilder.Append("@Dw433, ");
            strSqlBuilder.Append("@Dw433Value, ");
            strSqlBuilder.Append("@Dw434, ");
            strSqlBuilder.Append("@Dw434Value, ");
            strSqlBuilder.Append("@Time01, ");
            strSqlBuilder.Append("@Time02, ");
            strSqlBuilder.Append("@Time03, ");
            strSqlBuilder.Append("@Time04, ");
            strSqlBuilder.Append("@Time05, ");
            strSqlBuilder.Append("@Time06, ");
            strSqlBuilder.Append("@Time07, ");
            strSqlBuilder.Append("@Time08, ");
            strSqlBuilder.Append("@Time09, ");
            strSqlBuilder.Append("@Time10 )");
            // The concrete SQLite provider type is created here, but callers only see the
            // provider-neutral DbCommand.
            DbCommand aCmd =new SQLiteCommand();
            aCmd.Connection = aConn;
            // The builder is turned into a string once, after both lists are complete, so the
            // command text is the whole statement.
            aCmd.CommandText = strSqlBuilder.ToString();
            return aCmd;
        }
    }
}
