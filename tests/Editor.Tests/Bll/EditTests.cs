/*
 * Runs every plan, group, keyword and idea Edit* call against a new three-row table, then checks
 * the same outcome for each, and also covers the three account edits. Each theory takes its cases
 * from a MemberData generator. In each case, Case packs a label, the edit as an EditCall lambda, a
 * selector for the edited value, and the expected value. Plan_Edit, Group_Edit, Keyword_Edit and
 * Idea_Edit store rows with UUIDs 1 to 3 and then hand over to Check. Check edits rows 1 and 2,
 * reads all three back, and compares the values, the task's progress and the Tag/NeedSync string.
 * NewDb, Insert, NewTask and State are internal, and EditRuleTests and AddAndReportTests use them
 * as well.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.DalInterface.Basic;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Tests.Dal;
using Xunit;

namespace Editor.Tests.Bll
{
    /// <summary>
    /// Every Edit* as its EditCommand worker calls it: rows 1 and 2 of three are selected, the
    /// value is read back through the BLL's own read, and each written row is marked changed
    /// (Tag Update, NeedSync 1) while row 3 stays as it was.
    /// </summary>
    public class EditTests
    {
        /// <summary>
        /// Every case lambda has this shape. Check gives it the task, the key and the uuid list,
        /// and it returns the success flag of the Edit* call.
        /// </summary>
        public delegate bool EditCall(TaskCommand aTask, DBKey aKey, List<long> aUuids);

        internal static TaskCommand NewTask(DBKey aKey)
        {
            // Edit* calls report progress through the task's Current and Total and stop on its
            // cancel, so each call gets a new task here.
            return new TaskCommand(aKey, "edit", null, ETaskType.Edit, true);
        }

        /// <summary>
        /// A new account database, reached through the connection the BLL uses.
        /// </summary>
        internal static DbConnection NewDb(out DBKey aKey)
        {
            aKey = DalTestDb.NewKey(EDBType.EditorDB);
            return DalFactory.DBManager.DBConn.GetConn(aKey);
        }

        /// <summary>
        /// Inserts rows through the DAL's insert for all columns.
        /// </summary>
        internal static void Insert(ITable aDal, Func<DbConnection, DbCommand> aInsert, DbConnection aConn, params object[] aRows)
        {
            foreach (object lRow in aRows)
            {
                // Each row gets its own command from aInsert, whose parameters SetModelParameter
                // fills from that row object's fields before it runs.
                DbCommand lCmd = aInsert(aConn);
                aDal.SetModelParameter(lCmd, lRow);
                lCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Tag and NeedSync of every row by UUID, e.g. "21,21,00".
        /// </summary>
        internal static string State(ITable aDal, DbConnection aConn, string aTable)
        {
            // Each row's Tag and NeedSync are joined as text, for example Tag 2 with NeedSync 1
            // gives "21". The rows are taken in the inner query's UUID order and joined with
            // commas.
            return Convert.ToString(aDal.ExecuteScalar(aConn, "SELECT group_concat(Tag || NeedSync, ',') FROM (SELECT Tag, NeedSync FROM " + aTable + " ORDER BY UUID)"));
        }

        private static void Check<T>(string aName, EditCall aEdit, ITable aDal, string aTable, DbConnection aConn, DBKey aKey, Func<List<long>, List<T>> aRead, Func<T, object> aValue, object aExpected)
        {
            TaskCommand lTask = NewTask(aKey);
            // Only rows 1 and 2 are edited. aName goes into the failure message so that it names
            // the failing case.
            Assert.True(aEdit(lTask, aKey, new List<long> { 1, 2 }), aName);
            // Both values are 2: the task counted both selected rows and reached its end.
            Assert.Equal(new[] { 2, 2 }, new[] { lTask.Current, lTask.Total });
            // All three rows are read back. Every read function given here returns them in UUID
            // order, so index 2 is the untouched row 3.
            List<T> lRows = aRead(new List<long> { 1, 2, 3 });
            Assert.Equal(new[] { aExpected, aExpected }, lRows.Take(2).Select(aValue));
            // Row 3 must not hold the expected value. This proves the edit touched only the uuids
            // given, and it needs each case's stored rows to start with a different value.
            Assert.NotEqual(aExpected, aValue(lRows[2]));
            // Rows 1 and 2 now carry Tag 2 and NeedSync 1, while row 3 keeps the zeros it was
            // inserted with.
            Assert.Equal("21,21,00", State(aDal, aConn, aTable));
        }

        /// <summary>
        /// T only gives the selector lambda its parameter type. The array order has to match the
        /// theory's parameters: label, edit, selector, then expected value.
        /// </summary>
        private static object[] Case<T>(string aName, EditCall aEdit, Func<T, object> aValue, object aExpected)
        {
            return new object[] { aName, aEdit, aValue, aExpected };
        }

        public static IEnumerable<object[]> PlanEdits()
        {
            // In each plan case, the edit writes a fixed value and the selector reads the same
            // model field back.
            yield return Case<MPlan>("Budget", (t, k, u) => BPlan.EditBudget(t, k, u, 88.5), p => p.Budget, 88.5);
            yield return Case<MPlan>("Name", (t, k, u) => BPlan.EditName(t, k, u, "new"), p => p.Name, "new");
            yield return Case<MPlan>("Pause", (t, k, u) => BPlan.EditPause(t, k, u, EPause.pause), p => p.Pause, EPause.pause);
            yield return Case<MPlan>("ShowProb", (t, k, u) => BPlan.EditShowProb(t, k, u, EShowProb.Alternate), p => p.ShowProb, EShowProb.Alternate);
            // Regions and ExcludeIps are written as JSON array text and read back unchanged.
            yield return Case<MPlan>("Regions", (t, k, u) => BPlan.EditRegions(t, k, u, "[\"1\"]"), p => p.Regions, "[\"1\"]");
            yield return Case<MPlan>("ExcludeIps", (t, k, u) => BPlan.EditExcludeIps(t, k, u, "[\"1.2.3.4\"]"), p => p.ExcludeIps, "[\"1.2.3.4\"]");
            yield return Case<MPlan>("Schedule", (t, k, u) => BPlan.EditSchedule(t, k, u, "2468AE"), p => p.Schedule, "2468AE");
            yield return Case<MPlan>("PriceRatio", (t, k, u) => BPlan.EditPriceRatio(t, k, u, 1.5), p => p.PriceRatio, 1.5);
            yield return Case<MPlan>("PCPriceRatio", (t, k, u) => BPlan.EditPCPriceRatio(t, k, u, 2.5), p => p.PCPriceRatio, 2.5);
            yield return Case<MPlan>("BidPrefer", (t, k, u) => BPlan.EditBidPrefer(t, k, u, EBidPrefer.Mobile), p => p.BidPrefer, EBidPrefer.Mobile);
        }

        [Theory]
        [MemberData(nameof(PlanEdits))]
        public void Plan_Edit(string aName, EditCall aEdit, Func<MPlan, object> aValue, object aExpected)
        {
            DbConnection lConn = NewDb(out DBKey lKey);
            // Row 3 must differ from each case's expected value, which the stored names and the
            // fields left at their defaults provide.
            Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn, new JW_Plan { UUID = 1, Name = "a" }, new JW_Plan { UUID = 2, Name = "b" }, new JW_Plan { UUID = 3, Name = "c" });
            // GetList is given the uuid list, and its result is sorted by UUID because Check
            // relies on index order.
            Check(aName, aEdit, DalFactory.EditorDB.Plan, "JW_Plan", lConn, lKey, u => BPlan.GetList(lKey, u).OrderBy(p => p.UUID).ToList(), aValue, aExpected);
        }

        public static IEnumerable<object[]> GroupEdits()
        {
            yield return Case<MGroup>("Price", (t, k, u) => BGroup.EditPrice(t, k, u, 3.5), g => g.Price, 3.5);
            yield return Case<MGroup>("Name", (t, k, u) => BGroup.EditName(t, k, u, "new"), g => g.Name, "new");
            yield return Case<MGroup>("Pause", (t, k, u) => BGroup.EditPause(t, k, u, EPause.pause), g => g.Pause, EPause.pause);
            // The four ratio fields are bundled into one anonymous object so that Equal compares
            // them all at once. The (short) cast is needed because anonymous objects are equal
            // only when their member names, types and values all match.
            yield return Case<MGroup>("PriceRadio", (t, k, u) => BGroup.EditRatio(t, k, u, new PriceRatioEditModel { ExactRatio = 1.1, PhraseRatio = 1.2, BroadRatio = 1.3, MatchPriceStatus = 1 }), g => new { g.ExactRatio, g.PhraseRatio, g.BroadRatio, g.MatchPriceStatus }, new { ExactRatio = 1.1, PhraseRatio = 1.2, BroadRatio = 1.3, MatchPriceStatus = (short)1 });
            yield return Case<MGroup>("PCPriceRatio", (t, k, u) => BGroup.EditPcPriceRadio(t, k, u, 2.5), g => g.PCPriceRatio, 2.5);
            yield return Case<MGroup>("PriceRatio", (t, k, u) => BGroup.EditPriceRadio(t, k, u, 1.5), g => g.PriceRatio, 1.5);
        }

        [Theory]
        [MemberData(nameof(GroupEdits))]
        public void Group_Edit(string aName, EditCall aEdit, Func<MGroup, object> aValue, object aExpected)
        {
            DbConnection lConn = NewDb(out DBKey lKey);
            Insert(DalFactory.EditorDB.Group, DalFactory.EditorDB.Group.GetInsertCommand, lConn, new JW_Group { UUID = 1, Name = "a" }, new JW_Group { UUID = 2, Name = "b" }, new JW_Group { UUID = 3, Name = "c" });
            // The group table is given to State by its own name, and groups are read back through
            // GetListUnion.
            Check(aName, aEdit, DalFactory.EditorDB.Group, "t_jw_group", lConn, lKey, u => BGroup.GetListUnion(lKey, u).OrderBy(g => g.UUID).ToList(), aValue, aExpected);
        }

        public static IEnumerable<object[]> KeywordEdits()
        {
            yield return Case<MKeyword>("MatchType", (t, k, u) => BKeyword.EditMatchType(t, k, u, EMatchType.Broad), w => w.MatchType, EMatchType.Broad);
            yield return Case<MKeyword>("Pause", (t, k, u) => BKeyword.EditPause(t, k, u, EPause.pause), w => w.Pause, EPause.pause);
            yield return Case<MKeyword>("VisitUrl", (t, k, u) => BKeyword.EditVisitUrl(t, k, u, "http://a.cn"), w => w.VisitUrl, "http://a.cn");
            yield return Case<MKeyword>("MobileVisitUrl", (t, k, u) => BKeyword.EditMobileVisitUrl(t, k, u, "http://m.a.cn"), w => w.MobileVisitUrl, "http://m.a.cn");
            yield return Case<MKeyword>("Price", (t, k, u) => BKeyword.EditPrice(t, k, u, 0.75), w => w.Price, 0.75);
            // EditWord also sets WordLength: 9 is the character count of "red shoes".
            yield return Case<MKeyword>("Word", (t, k, u) => BKeyword.EditWord(t, k, u, "red shoes"), w => new { w.Word, w.WordLength }, new { Word = "red shoes", WordLength = 9L });
            yield return Case<MKeyword>("MatchPrefer", (t, k, u) => BKeyword.EditMatchPrefer(t, k, u, EKeywordMatchPrefer.reject), w => w.MatchPrefer, EKeywordMatchPrefer.reject);
        }

        [Theory]
        [MemberData(nameof(KeywordEdits))]
        public void Keyword_Edit(string aName, EditCall aEdit, Func<MKeyword, object> aValue, object aExpected)
        {
            DbConnection lConn = NewDb(out DBKey lKey);
            // Each keyword is stored with MatchType Exacet, so row 3 differs in the Broad case.
            Insert(DalFactory.EditorDB.Keyword, DalFactory.EditorDB.Keyword.GetAddCommand, lConn, new JW_Keyword { UUID = 1, Word = "a", MatchType = EMatchType.Exacet }, new JW_Keyword { UUID = 2, Word = "b", MatchType = EMatchType.Exacet }, new JW_Keyword { UUID = 3, Word = "c", MatchType = EMatchType.Exacet });
            // Keywords and ideas are read one at a time through GetByIndex, in the order of the
            // uuid list.
            Check(aName, aEdit, DalFactory.EditorDB.Keyword, "JW_KEYWORD", lConn, lKey, u => u.Select(i => BKeyword.GetByIndex(lKey, i)).ToList(), aValue, aExpected);
        }

        public static IEnumerable<object[]> IdeaEdits()
        {
            yield return Case<MIdea>("Title", (t, k, u) => BIdea.EditTitle(t, k, u, "title"), i => i.Title, "title");
            yield return Case<MIdea>("Desc1", (t, k, u) => BIdea.EditDesc1(t, k, u, "desc 1"), i => i.Desc1, "desc 1");
            yield return Case<MIdea>("Desc2", (t, k, u) => BIdea.EditDesc2(t, k, u, "desc 2"), i => i.Desc2, "desc 2");
            yield return Case<MIdea>("VisitUrl", (t, k, u) => BIdea.EditVisitUrl(t, k, u, "http://a.cn"), i => i.VisitUrl, "http://a.cn");
            yield return Case<MIdea>("MobileVisitUrl", (t, k, u) => BIdea.EditMobileVisitUrl(t, k, u, "http://m.a.cn"), i => i.MobileVisitUrl, "http://m.a.cn");
            yield return Case<MIdea>("ShowUrl", (t, k, u) => BIdea.EditShowUrl(t, k, u, "a.cn"), i => i.ShowUrl, "a.cn");
            yield return Case<MIdea>("MobileShowUrl", (t, k, u) => BIdea.EditMobileShowUrl(t, k, u, "m.a.cn"), i => i.MobileShowUrl, "m.a.cn");
            yield return Case<MIdea>("Pause", (t, k, u) => BIdea.EditPause(t, k, u, EPause.pause), i => i.Pause, EPause.pause);
            // EditDevicePrefer writes the model's Device field.
            yield return Case<MIdea>("DevicePrefer", (t, k, u) => BIdea.EditDevicePrefer(t, k, u, EDevicePreference.mobile), i => i.Device, EDevicePreference.mobile);
        }

        [Theory]
        [MemberData(nameof(IdeaEdits))]
        public void Idea_Edit(string aName, EditCall aEdit, Func<MIdea, object> aValue, object aExpected)
        {
            DbConnection lConn = NewDb(out DBKey lKey);
            // Ideas are stored with only a UUID, so row 3 keeps its default fields, which differ
            // from every expected value.
            Insert(DalFactory.EditorDB.Idea, DalFactory.EditorDB.Idea.GetInsertCommand, lConn, new JW_Idea { UUID = 1 }, new JW_Idea { UUID = 2 }, new JW_Idea { UUID = 3 });
            Check(aName, aEdit, DalFactory.EditorDB.Idea, "JW_Idea", lConn, lKey, u => u.Select(i => BIdea.GetByIndex(lKey, i)).ToList(), aValue, aExpected);
        }

        /// <summary>
        /// The account edits write the row whose ID is the key's account id (the budget dialog's
        /// model carries only the budget and its type).
        /// </summary>
        [Fact]
        public void Account_Edit()
        {
            DbConnection lConn = NewDb(out DBKey lKey);
            // The key's text is the account id, and the account edits find their row by that id.
            long lAccountID = long.Parse(lKey.Key);
            DbCommand lInsert = DalFactory.EditorDB.Account.GetInsertCommand(lConn);
            // UUID 5 differs from ID, so a match on UUID would not find this row.
            DalFactory.EditorDB.Account.SetParameter(lInsert, new JW_Account { UUID = 5, ID = lAccountID, Name = "acc" });
            lInsert.ExecuteNonQuery();

            // EditBudget takes no uuid list. It reads only Budget and BudgetType from the model it
            // is given.
            Assert.True(BAccount.EditBudget(NewTask(lKey), lKey, new MAccount { Budget = 300, BudgetType = EBudgetType.Week }));
            Assert.True(BAccount.EditExcludeIps(NewTask(lKey), lKey, "[\"1.2.3.4\"]"));
            Assert.True(BAccount.EditRegions(NewTask(lKey), lKey, "[\"1\"]"));

            MAccount lRead = BAccount.GetByAccountID(lKey, lAccountID);
            // Name is still "acc", so the three edits leave the account's other columns alone.
            Assert.Equal(new object[] { 300.0, EBudgetType.Week, "[\"1.2.3.4\"]", "[\"1\"]", "acc" }, new object[] { lRead.Budget, lRead.BudgetType, lRead.ExcludeIps, lRead.Regions, lRead.Name });
            // The single account row ends up with Tag 2 and NeedSync 1, the same mark as the
            // edited plan rows.
            Assert.Equal("21", State(DalFactory.EditorDB.Account, lConn, "JW_Account"));
        }
    }
}
