/*
 * Builds SQLite commands for the keyword table: two delete variants, one filtered by a list of
 * where-clauses and one by a single UUID, plus one parameterised insert. Each method takes an open
 * connection, builds the SQL text in a StringBuilder, binds whatever parameters it created, and
 * returns the command unexecuted, so running it and managing the connection stay with the caller.
 * The methods share no state, and all of them target the table named by JW_Keyword.TableName.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.SQL.Model;
using System.Data.SQLite;
using Pro.Common;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using SqlClauses;

namespace Editor.DalSQLite.EditorDB
{
    public partial class DKeyword : DBasic, IKeyword
    {
        private readonly string keywordTableName;

        /// <summary>
        /// Deletes every row matched by aWhere. SqlClauseHelper writes the WHERE text into the
        /// builder and adds the parameters it references to lParams, so both must come from the
        /// same call to stay in step.
        /// </summary>
        public DbCommand GetDeleteCommand(DbConnection aConn, List<SqlWhere> aWhere)
        {
            StringBuilder lSB = new StringBuilder();
            lSB.Append("DELETE FROM [" + JW_Keyword.TableName + "]");

            var lParams = new List<SQLiteParameter>();

            // This step comes before the trailing select so that the filter attaches to the DELETE
            // statement, not to the select.
            SqlClauseHelper.AppendWhereClause(lSB, aWhere, lParams);

            // Makes the command a two-statement batch, so a scalar execution returns the result of
            // last_insert_rowid() rather than a row count.
            lSB.Append(";select last_insert_rowid();");

            var lCmd = new SQLiteCommand();
            // The cast throws InvalidCastException if the caller passes a DbConnection that is not
            // a SQLiteConnection.
            lCmd.Connection = (SQLiteConnection)aConn;
            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.AddRange(lParams.ToArray());
            return lCmd;

        }

        /// <summary>
        /// Deletes the rows whose UUID column equals aUuid. The value is bound as a parameter
        /// rather than concatenated into the SQL text.
        /// </summary>
        public DbCommand GetDeleteCommand(DbConnection aConn, long aUuid)
        {
            const string cStrParam_Uuid = "@Uuid";

            StringBuilder lSB = new StringBuilder();
            lSB.Append("DELETE FROM [" + JW_Keyword.TableName + "] ");
            var lParams = new List<SQLiteParameter>();

            // The trailing space after the table name, added just above, keeps "]" and "Where"
            // apart in the final SQL.
            lSB.Append("Where ");
            lSB.Append(CKeyword.UUID + " = " + cStrParam_Uuid + " ");
            lParams.Add(new SQLiteParameter { ParameterName = cStrParam_Uuid, Value = aUuid });

            var lCmd = new SQLiteCommand();
            lCmd.Connection = (SQLiteConnection)aConn;
            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.AddRange(lParams.ToArray());
            return lCmd;

        }

        /// <summary>
        /// Builds an insert of 27 columns: UUID, Keyword, From, To, the two date-times, Status and
        /// P1 to P20. No parameters are attached here, so the caller must add a value for each of
        /// the 27 placeholder names before executing the command.
        /// </summary>
        public DbCommand GetInsertCommand(DbConnection aConn)
        {
            const string cStrParam_Uuid = "@Uuid";
            const string cStrParam_Keyword = "@Keyword";
            const string cStrParam_From = "@From";
            const string cStrParam_To = "@To";
            const string cStrParam_EffectiveDateTime = "@EffectiveDateTime";
            const string cStrParam_ExpirationDateTime = "@ExpirationDateTime";
            const string cStrParam_Status = "@Status";
            const string cStrParam_P1 = "@P1";
            const string cStrParam_P2 = "@P2";
            const string cStrParam_P3 = "@P3";
            const string cStrParam_P4 = "@P4";
            const string cStrParam_P5 = "@P5";
            const string cStrParam_P6 = "@P6";
            const string cStrParam_P7 = "@P7";
            const string cStrParam_P8 = "@P8";
            const string cStrParam_P9 = "@P9";
            const string cStrParam_P10 = "@P10";
            const string cStrParam_P11 = "@P11";
            const string cStrParam_P12 = "@P12";
            const string cStrParam_P13 = "@P13";
            const string cStrParam_P14 = "@P14";
            const string cStrParam_P15 = "@P15";
            const string cStrParam_P16 = "@P16";
            const string cStrParam_P17 = "@P17";
            const string cStrParam_P18 = "@P18";
            const string cStrParam_P19 = "@P19";
            const string cStrParam_P20 = "@P20";

            StringBuilder lSB = new StringBuilder();
            {
                // The column list here and the placeholder list below are matched by position, so
                // adding, removing or reordering a column means changing both lists in the same
                // order.
                lSB.Append("Insert into [" + JW_Keyword.TableName + "] ( ");
                lSB.Append(CKeyword.UUID + ", ");
                lSB.Append("Keyword" + ", ");
                lSB.Append("From" + ", ");
                lSB.Append("To" + ", ");
                lSB.Append("EffectiveDateTime" + ", ");
                lSB.Append("ExpirationDateTime" + ", ");
                lSB.Append("Status" + ", ");
                lSB.Append("P1" + ", ");
                lSB.Append("P2" + ", ");
                lSB.Append("P3" + ", ");
                lSB.Append("P4" + ", ");
                lSB.Append("P5" + ", ");
                lSB.Append("P6" + ", ");
                lSB.Append("P7" + ", ");
                lSB.Append("P8" + ", ");
                lSB.Append("P9" + ", ");
                lSB.Append("P10" + ", ");
                lSB.Append("P11" + ", ");
                lSB.Append("P12" + ", ");
                lSB.Append("P13" + ", ");
                lSB.Append("P14" + ", ");
                lSB.Append("P15" + ", ");
                lSB.Append("P16" + ", ");
                lSB.Append("P17" + ", ");
                lSB.Append("P18" + ", ");
                lSB.Append("P19" + ", ");
                // The last entry ends with a space instead of a comma so the list closes cleanly
                // before ")".
                lSB.Append("P20" + " ");
                lSB.Append(" ) values ( ");
            }
            lSB.Append(cStrParam_Uuid + ", ");
            lSB.Append(cStrParam_Keyword + ", ");
            lSB.Append(cStrParam_From + ", ");
            lSB.Append(cStrParam_To + ", ");
            lSB.Append(cStrParam_EffectiveDateTime + ", ");
            lSB.Append(cStrParam_ExpirationDateTime + ", ");
            lSB.Append(cStrParam_Status + ", ");
            lSB.Append(cStrParam_P1 + ", ");
            lSB.Append(cStrParam_P2 + ", ");
            lSB.Append(cStrParam_P3 + ", ");
            lSB.Append(cStrParam_P4 + ", ");
            lSB.Append(cStrParam_P5 + ", ");
            lSB.Append(cStrParam_P6 + ", ");
            lSB.Append(cStrParam_P7 + ", ");
            lSB.Append(cStrParam_P8 + ", ");
            lSB.Append(cStrParam_P9 + ", ");
            lSB.Append(cStrParam_P10 + ", ");
            lSB.Append(cStrParam_P11 + ", ");
            lSB.Append(cStrParam_P12 + ", ");
            lSB.Append(cStrParam_P13 + ", ");
            lSB.Append(cStrParam_P14 + ", ");
            lSB.Append(cStrParam_P15 + ", ");
            lSB.Append(cStrParam_P16 + ", ");
            lSB.Append(cStrParam_P17 + ", ");
            lSB.Append(cStrParam_P18 + ", ");
            lSB.Append(cStrParam_P19 + ", ");
            lSB.Append(cStrParam_P20 + " ");
            // The insert ends with ";" so that the following select runs as a separate statement,
            // and a scalar execution then returns the rowid of the new row.
            lSB.Append(" ); ");
            lSB.Append("select last_insert_rowid();");

            var lCmd = new SQLiteCommand();
            lCmd.Connection = (SQLiteConnection)aConn;
            lCmd.CommandText = lSB.ToString();
            // Unlike the delete builders, this method returns the command with an empty Parameters
            // collection.
            return lCmd;
        }

    }
}
