/*
 * Runs the BLL's add, read, report and account lookups against new SQLite databases made through
 * DalTestDb and EditTests.NewDb. Each add test stores one row first, then calls SetAddDefault,
 * sets the form values, and calls UpdateRepeat and UpdateBak in that order before it checks the
 * model. The read tests store plans, groups, keywords and ideas linked by parent uuids, then ask
 * for the children of parent lists. The report test writes daily rows with raw SQL into the report
 * database and reads a date range back.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using Editor.BLL.EditorDB;
using Editor.BLL.EditorReport;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorReport;
using Editor.Domain.EditorReport.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Editor.Tests.Dal;
using Xunit;

namespace Editor.Tests.Bll
{
    /// <summary>
    /// The add screens' model steps in their order (defaults, form values, repeat, backup, check),
    /// the tree's and grid's reads, the total report's read, and the account panel's lookup.
    /// </summary>
    public class AddAndReportTests
    {
        [Fact]
        public void PlanAdd_NextUuidAddTagBackup_RepeatedNameRefused()
        {
            // Every BLL call below takes only lKey; lConn is used just to store the starting rows.
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            // This stored plan is used twice: its UUID 4 fixes the next uuid, and its name "shoes"
            // is the one the new plan repeats.
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn, new JW_Plan { UUID = 4, Name = "shoes" });
            MPlan lModel = new MPlan();
            BPlan.SetAddDefault(lKey, lModel);
            lModel.Name = "shoes";
            lModel.Budget = 10;
            BPlan.UpdateRepeat(lModel);
            BPlan.UpdateBak(lModel);

            // 5L is one past the largest stored UUID of 4. Tag and TagBak are both Add. NameBak
            // and BudgetBak are the form values that UpdateBak copied.
            Assert.Equal(new object[] { 5L, ETagType.Add, ETagType.Add, "shoes", 10.0 }, new object[] { lModel.UUID, lModel.Tag, lModel.TagBak, lModel.NameBak, lModel.BudgetBak });
            // With false as the last argument, the stored plan named "shoes" gives exactly one
            // message, the repeated-name one.
            Assert.Equal("推广计划名称重复", BPlan.ToValid(lKey, lModel, null, false).Single().Message);
            // The same model with true as the last argument gives no message at all.
            Assert.Empty(BPlan.ToValid(lKey, lModel, null, true));
            lModel.Name = "hats";
            Assert.Empty(BPlan.ToValid(lKey, lModel, null, false));
        }

        [Fact]
        public void IdeaAdd_NextUuidAddTagBackup()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            // The stored idea's UUID of 7 makes 8 the next one.
            EditTests.Insert(DalFactory.EditorDB.Idea, DalFactory.EditorDB.Idea.GetInsertCommand, lConn, new JW_Idea { UUID = 7 });
            MIdea lModel = new MIdea();
            BIdea.SetAddDefault(lKey, lModel);
            lModel.Title = "title";
            lModel.Pause = EPause.pause;
            BIdea.UpdateRepeat(lModel);
            BIdea.UpdateBak(lModel);

            Assert.Equal(new object[] { 8L, ETagType.Add, "title", EPause.pause }, new object[] { lModel.UUID, lModel.TagBak, lModel.TitleBak, lModel.PauseBak });
            // An idea with only a title and a pause state set gives no validation message.
            Assert.Empty(BIdea.ToValid(lKey, lModel, null, false));
        }

        /// <summary>
        /// The tree's and grid's reads: every plan, and the children of the chosen parents (none
        /// for no parents).
        /// </summary>
        [Fact]
        public void Reads_AllPlansAndTheChildrenOfTheGivenParents()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            // Two plans, each with one group: group 10 sits under plan 1 and group 11 under plan
            // 2. Keyword 20 hangs from group 10, keyword 21 from group 11, and idea 30 from group
            // 11.
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn, new JW_Plan { UUID = 1 }, new JW_Plan { UUID = 2 });
            EditTests.Insert(DalFactory.EditorDB.Group, DalFactory.EditorDB.Group.GetInsertCommand, lConn, new JW_Group { UUID = 10, PlanUUID = 1 }, new JW_Group { UUID = 11, PlanUUID = 2 });
            EditTests.Insert(DalFactory.EditorDB.Keyword, DalFactory.EditorDB.Keyword.GetAddCommand, lConn, new JW_Keyword { UUID = 20, GroupUUID = 10 }, new JW_Keyword { UUID = 21, GroupUUID = 11 });
            EditTests.Insert(DalFactory.EditorDB.Idea, DalFactory.EditorDB.Idea.GetInsertCommand, lConn, new JW_Idea { UUID = 30, GroupUUID = 11 });

            Assert.Equal(new long[] { 1, 2 }, BPlan.GetList(lKey).Select(p => p.UUID));
            // Only plan 1 is asked for, so group 11 under plan 2 is left out.
            Assert.Equal(new long[] { 10 }, BGroup.GetListByPlan(lKey, new List<long> { 1 }).Select(g => g.UUID));
            Assert.Equal(new long[] { 20 }, BKeyword.GetListByGroup(lKey, new List<long> { 10 }).Select(k => k.UUID));
            // Both groups are asked for, but only group 11 holds an idea, so one row comes back.
            Assert.Equal(new long[] { 30 }, BIdea.GetListByGroup(lKey, new List<long> { 10, 11 }).Select(i => i.UUID));
            // An empty parent list yields no rows rather than every keyword.
            Assert.Empty(BKeyword.GetListByGroup(lKey, new List<long>()));
        }

        /// <summary>
        /// TotalReport's read: the report database's rows between the two dates, both end days
        /// taken, with their device.
        /// </summary>
        [Fact]
        public void AccountDailyRpt_RowsBetweenTheDates()
        {
            // The key is for the report database, not EditorDB, so AccountDailyRpt's table is
            // found there.
            DBKey lKey = DalTestDb.NewKey(EDBType.EditorReport);
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(lKey);
            // Four rows on days 1, 5, 7 and 10 of one month, which puts one row on each side of
            // the range and one on each end of it.
            foreach (int lDay in new[] { 1, 5, 7, 10 })
            {
                var lParams = new List<DbParameter> { new SQLiteParameter("@Day", new DateTime(2024, 3, lDay)) };
                // Every row is stored with DeviceType 1.
                DalFactory.EditorReport.AccountDailyRpt.GetCustomCommand(lConn, "INSERT INTO JW_AccountDailyRpt (Click, Cost, Impression, ReportDate, DeviceType) VALUES (2, 1.5, 10, @Day, 1)", lParams).ExecuteNonQuery();
            }
            // The range runs from day 5 to day 7.
            SqlWhere lWhere = DalFactory.EditorReport.AccountDailyRpt.GetWhereBetweenAnd(ESqlConnectionSign.And, CAccountDailyRpt.ReportDate, new DateTime(2024, 3, 5), new DateTime(2024, 3, 7));
            List<MAccountDailyRpt> lRead = BAccountDailyRpt.GetList(lConn, new List<SqlWhere> { lWhere });
            // Days 5 and 7 both come back, so both ends are inclusive; days 1 and 10 fall outside.
            Assert.Equal(new[] { 5, 7 }, lRead.Select(r => r.ReportDate.Day));
            // The stored DeviceType of 1 reads back as EDeviceType.PC.
            Assert.Equal(EDeviceType.PC, lRead[0].DeviceType);
        }

        /// <summary>
        /// The account panel's lookup: the account row of its database by the account's id, only
        /// the columns asked for (none for an id not stored).
        /// </summary>
        [Fact]
        public void AccountByID_FromTheAccountDatabase()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            DbCommand lInsert = DalFactory.EditorDB.Account.GetInsertCommand(lConn);
            // The account row's ID is the key's text parsed as a number, the same id the lookup
            // below uses.
            DalFactory.EditorDB.Account.SetParameter(lInsert, new JW_Account { UUID = 1, ID = long.Parse(lKey.Key), Name = "acc", UserLevel = 2 });
            lInsert.ExecuteNonQuery();
            // GetColumns("UserLevel") limits the read to that column.
            MAccount lRead = BAccount.GetByAccountID(lKey, long.Parse(lKey.Key), DalFactory.EditorDB.Account.GetColumns("UserLevel"));
            Assert.Equal(2, lRead.UserLevel);
            // Name was not among the columns read, so it does not come back as "acc".
            Assert.NotEqual("acc", lRead.Name);
            // No row has ID 999, so the lookup gives null.
            Assert.Null(BAccount.GetByAccountID(lKey, 999));
        }
    }
}
