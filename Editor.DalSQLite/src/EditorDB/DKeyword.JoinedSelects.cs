/*
 * Builds SQLite select commands that return keyword rows joined to their plan and, where one
 * exists, their group. The second method also joins per-keyword report totals summed over a date
 * range. Both write the SQL text by string concatenation and gather parameters from the where
 * clauses into one list, which is attached to the command. The commands are returned unopened and
 * unexecuted, with the caller's connection set on them.
 */
using System.Data.Common;
using System.Data.SQLite;
using System.Text;
using System;
using System.Collections.Generic;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.DalInterface.EditorDB;
using Editor.Domain.SQL.Model;
using Editor.DalSQLite.Basic;
using Editor.DalSQLite.EditorDB;
using SqlClauses;
using Pro.Common;
using System.Data.Sql;
using Editor.Domain.SQL.Enum;
namespace Editor.DalSQLite.EditorDB
{
    //************************
    ///*JW_Keyword DAL
    //************************
    //***GENRSGMEND***//     
    public partial class DKeyword : DBasic, IKeyword    	 
    {

		//************************
		///*取合併搜尋指令
		//************************
		//***GSCMBSEND***//
        public DbCommand GetSelectUnionCommand(DbConnection aConn, List<SqlWhere> aWhere
                                                                , List<SqlSort> aSorts, List<SqlGroup> aGroups
                                                                , params SqlColumn[] aColumns)
        {
            // Holds the SQL text and the parameters that the where-clause helper adds while the
            // text is written.
            StringBuilder tSB;
            List<SQLiteParameter> tPs;

            tSB = new StringBuilder();
            tPs = new List<SQLiteParameter>(); 

            tSB.Append("SELECT");

            // With no columns given, every keyword column is selected. Each branch ends in a
            // trailing comma, so the plan columns appended next need no separator check.
            if(aColumns==null || aColumns.Length == 0)
            {
                tSB.Append(" " + JW_Keyword.TableName + ".*,");
            }
            else
            {
                foreach (SqlColumn tCol in aColumns)
                {
                    if(string.IsNullOrEmpty(tCol.TableName))
                    {                        
                        tSB.Append(" " + tCol.ColumnName + ",");
                    }
                    else
                    {
                        tSB.Append(" " + tCol.TableName + "." + tCol.ColumnName + ",");
                    }
                }
            }

           // Plan and group columns get a Plan_ or Group_ prefix, so readers of the result can
           // tell them apart from the keyword columns.
           tSB.Append(" " + JW_Plan.TableName + ".Checked As Plan_Checked,");
	       tSB.Append("\r\n");
           tSB.Append(" "+ JW_Plan.TableName + ".Threshold As Plan_Threshold,");
	       tSB.Append("\r\n");

           // This first group column has no leading comma, because the plan column before it
           // already ends with one. The later group columns begin with a comma.
           tSB.Append(" "+ JW_Group.TableName + ".Name_O As Group_Name_O"); 
           tSB.Append("\r\n");
           tSB.Append(", "+ JW_Group.TableName + ".Name_R As Group_Name_R");
           tSB.Append("\r\n");
           tSB.Append(", "+ JW_Group.TableName + ".Idx_N As Group_Idx_N");
           tSB.Append("\r\n");
           tSB.Append(", "+ JW_Group.TableName + ".Idx_R As Group_Idx_R");
           tSB.Append("\r\n");
           tSB.Append(", "+ JW_Group.TableName + ".Idx_Oth As Group_Idx_Oth");
           tSB.Append("\r\n");
           tSB.Append(", "+ JW_Group.TableName + ".Tags As Group_Tags");
           tSB.Append("\r\n");

	       tSB.Append(" FROM " + JW_Keyword.TableName);
	       // INNER JOIN leaves out keywords whose PlanId matches no plan. The LEFT OUTER JOIN
	       // below keeps keywords that have no group, and their Group_ columns come back null.
	       tSB.Append(" INNER JOIN " + JW_Plan.TableName);
	       tSB.Append(" ON " + JW_Keyword.TableName + ".PlanId = " + JW_Plan.TableName + ".Id");
	       tSB.Append("\r\n");
	       tSB.Append(" LEFT OUTER JOIN " + JW_Group.TableName);
	       tSB.Append(" ON " + JW_Keyword.TableName + ".GroupId = " + JW_Group.TableName + ".Id");
	       tSB.Append("\r\n");

           // The clauses are appended in SQL grammar order: WHERE, then GROUP BY, then ORDER BY.
           // Only the where helper receives tPs, so only where values become command parameters.
           SqlClauseHelper.AppendWhereClause(tSB, aWhere, tPs);
           SqlClauseHelper.AppendGroupByClause(tSB, aGroups);
           SqlClauseHelper.AppendOrderByClause(tSB, aSorts);

           tSB.Append(" ");

           DbCommand tCmd;

           // The command is only built here. The caller opens the connection, executes the command
           // and disposes of it.
           tCmd = new SQLiteCommand();
           tCmd.Connection = aConn;
           tCmd.CommandText = tSB.ToString();
           tCmd.Parameters.AddRange(tPs.ToArray());

           return tCmd;

        }

		//************************
		///*取合併全測試指令
		//************************
		//***GFCMBSEND***//
        public DbCommand GetSelectFullCommand(DbConnection aConn, DateTime aStartDate, DateTime aEndDate, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns)
        {
            // The date-filtered aggregate subquery is written first, and the outer select wraps
            // it. Both parts add their parameters to the shared tPs list, so one command carries
            // the date values and the caller's where values together.
            List<SQLiteParameter> tPs;
	        StringBuilder tSqlBld;

            tPs = new List<SQLiteParameter>();
	        tSqlBld = new StringBuilder();


	        //前段資料暫存表
	        tSqlBld.Append("SELECT ");

	        // The sum expressions are kept as strings so the derived CTR and CPC columns can reuse
	        // them.
	        string tSumClk = "SUM(" + JW_KeywordRpt.TableName + ".CLK)";
	        string tSumCst = "SUM(" + JW_KeywordRpt.TableName + ".CST)";
	        string tSumView = "SUM(" + JW_KeywordRpt.TableName + ".VIEW)";
            string tSumCv = "SUM(" + JW_KeywordRpt.TableName + ".CV)";

            tSqlBld.Append(tSumClk + " AS CLK,");
	        tSqlBld.Append("\r\n");
	        tSqlBld.Append(tSumCst + " AS CST,");
	        tSqlBld.Append("\r\n");
	        tSqlBld.Append(tSumView + " AS VIEW,");
	        tSqlBld.Append("\r\n");
	        tSqlBld.Append(tSumCv + " AS CV,");
	        tSqlBld.Append("\r\n");
	        // CTR is total clicks times CtrMultiples divided by total views, and CPC is total cost
	        // divided by total clicks. For example, 5 clicks, 200 views and a multiple M give
	        // 5*M/200. In SQLite, dividing by zero yields NULL, so a keyword with zero views or
	        // zero clicks gets a null CTR or CPC.
	        tSqlBld.Append(tSumClk + " * " + MyTools.CtrMultiples + " / " + tSumView + " AS CTR,");
	        tSqlBld.Append("\r\n");
	        tSqlBld.Append(tSumCst + " / " + tSumClk + " AS CPC,");
	        tSqlBld.Append("\r\n");
	        tSqlBld.Append(" KeywordId");
	        tSqlBld.Append("\r\n");
	        tSqlBld.Append(" FROM " + JW_KeywordRpt.TableName + " ");


            // A DKeywordRpt instance is used here only to build the ReportDate range condition
            // from aStartDate and aEndDate, joined with And.
            DKeywordRpt tRpt = new DKeywordRpt();
            SqlWhere tWhere;
            tWhere = ((IKeywordRpt)tRpt).GetWhereBetweenAnd(ESqlConnectionSign.And, CKeywordRpt.ReportDate, aStartDate, aEndDate);
            List<SqlWhere> tWhereLs = new List<SqlWhere>();
            tWhereLs.Add(tWhere);

            // Totals are grouped by the report table's KeywordId column.
            List<SqlGroup> tGroupLs = new List<SqlGroup>();
            // Grouping by KeywordId gives at most one totals row per keyword. This keeps the join
            // below from repeating keyword rows.
            SqlGroup tGroup = new SqlGroup();
            tGroup.ColumnName = "KeywordId";
            tGroup.TableName = JW_KeywordRpt.TableName;
            tGroupLs.Add(tGroup);

            // The date range is the subquery's only filter. The caller's aWhere is applied later,
            // to the outer query.
            SqlClauseHelper.AppendWhereClause(tSqlBld, tWhereLs, tPs);            
            SqlClauseHelper.AppendGroupByClause(tSqlBld, tGroupLs);


            // The outer select repeats the column list of GetSelectUnionCommand, so both commands
            // return the same keyword, plan and group columns.
            StringBuilder selectColumns = new StringBuilder();
            selectColumns.Append("SELECT");
            if(aColumns == null || aColumns.Length == 0)
            {
                selectColumns.Append(" " + JW_Keyword.TableName + ".*,");
            }
            else
            {
                foreach (SqlColumn tCol in aColumns)
                {
                    if(string.IsNullOrEmpty(tCol.TableName))
                    {                        
                        selectColumns.Append(" " + tCol.ColumnName + ",");
                    }
                    else
                    {
                        selectColumns.Append(" " + tCol.TableName + "." + tCol.ColumnName + ",");
                    }
                }
            }

            selectColumns.Append(" " + JW_Plan.TableName + ".Checked As Plan_Checked,");
	        selectColumns.Append("\r\n");
            selectColumns.Append(" " + JW_Plan.TableName + ".Threshold As Plan_Threshold,");
	        selectColumns.Append("\r\n");

            selectColumns.Append(" " + JW_Group.TableName + ".Name_O As Group_Name_O"); 
            selectColumns.Append("\r\n");
            selectColumns.Append(", " + JW_Group.TableName + ".Name_R As Group_Name_R");
            selectColumns.Append("\r\n");
            selectColumns.Append(", " + JW_Group.TableName + ".Idx_N As Group_Idx_N");
            selectColumns.Append("\r\n");
            selectColumns.Append(", " + JW_Group.TableName + ".Idx_R As Group_Idx_R");
            selectColumns.Append("\r\n");
            selectColumns.Append(", " + JW_Group.TableName + ".Idx_Oth As Group_Idx_Oth");
            selectColumns.Append("\r\n");
            selectColumns.Append(", " + JW_Group.TableName + ".Tags As Group_Tags");
            selectColumns.Append("\r\n");

            // The subquery totals are exposed under an Rpt_ prefix. This separates them from any
            // keyword columns with the same names.
            selectColumns.Append(", SRCRPT.CLK As Rpt_CLK");
            selectColumns.Append("\r\n");
            selectColumns.Append(", SRCRPT.CST As Rpt_CST");
            selectColumns.Append("\r\n");
            selectColumns.Append(", SRCRPT.VIEW As Rpt_VIEW");
            selectColumns.Append("\r\n");
            selectColumns.Append(", SRCRPT.CV As Rpt_CV");
            selectColumns.Append("\r\n");
            selectColumns.Append(", SRCRPT.CTR As Rpt_CTR");
            selectColumns.Append("\r\n");
            selectColumns.Append(", SRCRPT.CPC As Rpt_CPC");
            selectColumns.Append("\r\n");

	        selectColumns.Append(" FROM " + JW_Keyword.TableName);
	        selectColumns.Append(" INNER JOIN " + JW_Plan.TableName);
	        selectColumns.Append(" ON " + JW_Keyword.TableName + ".PlanId = " + JW_Plan.TableName + ".Id");
	        selectColumns.Append("\r\n");
	        selectColumns.Append(" LEFT OUTER JOIN " + JW_Group.TableName);
	        selectColumns.Append(" ON " + JW_Keyword.TableName + ".GroupId = " + JW_Group.TableName + ".Id");
	        selectColumns.Append("\r\n");

            // Because this is an INNER JOIN, keywords with no report rows in the date range are
            // left out of the result entirely.
            selectColumns.Append(" INNER JOIN (" + tSqlBld.ToString() + ") AS SRCRPT");
            selectColumns.Append(" On " + JW_Keyword.TableName + ".Id = SRCRPT.KeywordId");

            // The caller's where, group and sort clauses apply to the outer joined query. They are
            // appended after the subquery, so their parameters follow the date parameters in tPs.
            SqlClauseHelper.AppendWhereClause(selectColumns, aWhere, tPs);
            SqlClauseHelper.AppendGroupByClause(selectColumns, aGroups); 

            SqlClauseHelper.AppendOrderByClause(selectColumns, aSorts);

            selectColumns.Append(" ");

            DbCommand tCmd;

            tCmd = new SQLiteCommand();
            tCmd.Connection = aConn;
            tCmd.CommandText = selectColumns.ToString();
            tCmd.Parameters.AddRange(tPs.ToArray());

            return tCmd;
        }

		//************************
		///*Del建構式
		//************************
		//***GCST***//
		public DKeyword() 
		{
			// Sets keywordTableName to the keyword table's name when the instance is created.
			keywordTableName = JW_Keyword.TableName;
		}
    }
}
