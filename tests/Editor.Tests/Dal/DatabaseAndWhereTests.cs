/*
 * Each test gets a SQLite connection through DalTestDb for one database type, fills tables either
 * with a data-access builder or with raw SQL, then reads back through select builders or custom
 * commands and asserts on the rows. DalTestDb.Manager is the shared connection manager; the report
 * count checks expect both report tables to start empty.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Editor.DalSQLite.EditorDB;
using Editor.DalSQLite.EditorReport;
using Editor.Domain.CommEnum;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.EditorReport;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Xunit;

namespace Editor.Tests.Dal
{
    /// <summary>
    /// The DB manager's files, the where list of the select builders, the report database's
    /// queries and the error a bad column gives.
    /// </summary>
    public class DatabaseAndWhereTests
    {
        /// <summary>
        /// While a key is open, GetConn returns the same connection for it. A row written before
        /// Close is still readable after reopening, so it was stored in the file.
        /// </summary>
        [Fact]
        public void GetConn_CreatesTheFileFromTheSchemaOnceAndReopensIt()
        {
            // NewKey is used here rather than Open because the key is needed later for
            // GetFilePath, Close and the second GetConn.
            var lKey = DalTestDb.NewKey(EDBType.EditorDB);
            DbConnection lConn = DalTestDb.Manager.DBConn.GetConn(lKey);
            Assert.Same(lConn, DalTestDb.Manager.DBConn.GetConn(lKey));
            Assert.True(File.Exists(DalTestDb.Manager.DBConn.GetFilePath(lKey)));
            // ExecuteScalar only runs the insert here; its return value is ignored.
            new DNegativeWord().ExecuteScalar(lConn, "INSERT INTO jw_negativeword (UUID, Word) VALUES (1, 'free')");
            DalTestDb.Manager.DBConn.Close(lKey);
            lConn = DalTestDb.Manager.DBConn.GetConn(lKey);
            // GetMax is 1 only if the inserted row survived Close; it is compared as a long.
            Assert.Equal(1L, new DNegativeWord().GetMax(lConn, CNegativeWord.UUID));
        }

        /// <summary>
        /// The where list the business layer builds (contain on uuids and on tags, equal, not
        /// equal): only the rows that meet every condition.
        /// </summary>
        [Fact]
        public void Select_WhereListKeepsOnlyRowsMatchingEveryCondition()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorDB);
            DPlan lDal = new DPlan();
            // Row 1 matches everything; each other row fails exactly one condition.
            var lRows = new[]
            {
                new JW_Plan { UUID = 1, Name = "summer", Tag = ETagType.Add },
                new JW_Plan { UUID = 2, Name = "summer", Tag = ETagType.Default },
                new JW_Plan { UUID = 3, Name = "summer", Tag = ETagType.Update, Pause = EPause.pause },
                new JW_Plan { UUID = 4, Name = "winter", Tag = ETagType.Update },
                new JW_Plan { UUID = 5, Name = "summer", Tag = ETagType.Add },
            };
            foreach (JW_Plan lRow in lRows)
            {
                DbCommand lInsert = lDal.GetAddCommand(lConn);
                lDal.SetModelParameter(lInsert, lRow);
                lInsert.ExecuteNonQuery();
            }

            // Row 2 fails the Tag list (Default), row 3 fails Pause, row 4 fails the Name
            // inequality and row 5 is outside the UUID list. Rows that leave Pause unset must read
            // as EPause.enable, or row 1 would fail too.
            var lWhere = new List<SqlWhere>
            {
                lDal.GetWhereContain(ESqlConnectionSign.And, CPlan.UUID, new List<long> { 1, 2, 3, 4 }),
                lDal.GetWhereContain(ESqlConnectionSign.And, CPlan.Tag, new List<int> { (int)ETagType.Add, (int)ETagType.Update }),
                lDal.GetWhereEqual(ESqlConnectionSign.And, CPlan.Pause, (short)EPause.enable),
                lDal.GetWhereNotEqual(ESqlConnectionSign.And, CPlan.Name, "winter"),
            };
            // Only UUID and Name are selected, so no other field of the read rows is checked.
            List<JW_Plan> lRead = lDal.GetList<JW_Plan>(lDal.GetSelectCommand(lConn, lWhere, null, null, lDal.GetColumns(CPlan.UUID, CPlan.Name)));
            Assert.Equal(new long[] { 1 }, lRead.Select(r => r.UUID));
            Assert.Equal("summer", lRead[0].Name);
        }

        /// <summary>
        /// Entries that write nothing (a null entry, a Between without two values) leave no stray
        /// connector, and two Betweens on one column bind their own bounds.
        /// </summary>
        [Fact]
        public void Select_WhereListSkipsEmptyEntriesAndBindsRepeatedColumnsApart()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorDB);
            DPlan lDal = new DPlan();
            for (long lUuid = 1; lUuid <= 5; lUuid++)
            {
                DbCommand lInsert = lDal.GetAddCommand(lConn);
                lDal.SetModelParameter(lInsert, new JW_Plan { UUID = lUuid, Name = "plan" });
                lInsert.ExecuteNonQuery();
            }
            Func<object[], SqlWhere> lBetween = v => new SqlWhere { ColumnName = CPlan.UUID, Connection = ESqlConnectionSign.And, Search = ESqlSearchSign.BetweenAnd, Value = v };
            // Under SqlClauseHelper's naming, the null entry and the one-value Between write
            // nothing. The first Between binds the column name plus "1" and "2"; the last one, at
            // index 3, finds that name taken and binds the name plus "z3" with "1" and "2". The
            // ranges 1..3 and 3..5 overlap only at 3.
            var lWhere = new List<SqlWhere> { null, lBetween(new object[] { 1L, 3L }), lBetween(new object[] { 9L }), lBetween(new object[] { 3L, 5L }) };
            List<JW_Plan> lRead = lDal.GetList<JW_Plan>(lDal.GetSelectCommand(lConn, lWhere, null, null, lDal.GetColumns(CPlan.UUID)));
            Assert.Equal(new long[] { 3 }, lRead.Select(r => r.UUID));
        }

        [Fact]
        public void KeywordSelect_GroupsThenSorts()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorDB);
            DKeyword lDal = new DKeyword();
            lDal.GetCustomCommand(lConn, "INSERT INTO JW_KEYWORD (UUID, PlanID) VALUES (1, 1), (2, 1), (3, 2)").ExecuteNonQuery();
            // Grouping on PlanID turns the three keyword rows into one row per plan, and the
            // descending sort puts plan 2 first.
            DbCommand lSelect = lDal.GetSelectCommand(lConn, null, new List<SqlSort> { lDal.GetSort(CKeyword.PlanID, ESqlOrder.Desc) }, new List<SqlGroup> { lDal.GetGroup(CKeyword.PlanID) }, lDal.GetColumns(CKeyword.PlanID));
            Assert.Equal(new long[] { 2, 1 }, lDal.GetList<JW_Keyword>(lSelect).Select(r => r.PlanID));
        }

        [Fact]
        public void Select_BadColumnThrows()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorDB);
            DIdea lDal = new DIdea();
            // Building the command raises no error; the unknown column is expected to fail only
            // when GetList runs the query.
            DbCommand lSelect = lDal.GetSelectCommand(lConn, new List<SqlWhere> { lDal.GetWhereEqual(ESqlConnectionSign.And, "NoSuchColumn", 1) }, null, null);
            Assert.Throws<SQLiteException>(() => lDal.GetList<JW_Idea>(lSelect));
        }

        [Fact]
        public void KeywordRpt_CustomCommandReadsTheReportTables()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorReport);
            Editor.DalSQLite.EditorReport.DKeywordRpt lDal = new Editor.DalSQLite.EditorReport.DKeywordRpt();
            // Both keyword rows share plan, group and adgroup, but only keyword 4 (March) gets a
            // matching device row below.
            lDal.GetCustomCommand(lConn, "INSERT INTO editor_keyword (date, plan_id, group_id, adgroup_id, keywordid, kw, keyword, click, impression, cost) VALUES (20240305, 1, 2, 3, 4, 'shoes', 'shoes', 6, 60, 3.5), (20240401, 1, 2, 3, 5, 'hats', 'hats', 9, 90, 1)").ExecuteNonQuery();
            lDal.GetCustomCommand(lConn, "INSERT INTO editor_keyword_pc_mobile (date, plan_id, group_id, adgroup_id, keywordid, device) VALUES (20240305, 1, 2, 3, 4, 1)").ExecuteNonQuery();
            // The inner query keeps March dates with device 1, so the join matches only keyword 4;
            // the April "hats" row has neither a March date nor a device row.
            string lSql = "select A.click, A.keyword as word from editor_keyword A inner join (select distinct date,plan_id,group_id,adgroup_id,keywordid from editor_keyword_pc_mobile where date>=20240301 and date<=20240331 and device=1) B on B.date=A.date and A.plan_id=B.plan_id and A.group_id=B.group_id and A.adgroup_id=B.adgroup_id and A.keywordid=B.keywordid order by A.click desc limit 10";
            // The report entities name the tables the report database has.
            Assert.Equal(0L, lDal.GetCustomCommand(lConn, "SELECT COUNT(*) FROM " + Editor.Domain.EditorReport.JW_KeywordRpt.TableName).ExecuteScalar());
            Assert.Equal(0L, lDal.GetCustomCommand(lConn, "SELECT COUNT(*) FROM " + Editor.Domain.EditorReport.JW_LogRpt.TableName).ExecuteScalar());
            // Exactly one row is expected, and its keyword is read through the "word" alias.
            using (DbDataReader lRead = lDal.GetCustomCommand(lConn, lSql).ExecuteReader())
            {
                Assert.True(lRead.Read());
                Assert.Equal("shoes", lRead["word"]);
                Assert.False(lRead.Read());
            }
        }
    }
}
