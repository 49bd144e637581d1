using System;
using System.Collections.Generic;
using System.Data.Common;
using Editor.Application.Command;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Tests.Bll;
using Xunit;

namespace Editor.Tests.Mends
{
    /// <summary>
    /// The EditCommand workers with the column keys the panels send: each key reaches its case and
    /// the selected row is written. The public entries open a TaskProgressBar (WPF), so the worker
    /// is called as the TaskCommand would call it; with no window open, its refresh of the views
    /// (MainManager.ToDisplayCenter/ToDisplayTree) touches no WPF type.
    /// </summary>
    public class EditCommandTests
    {
        /// <summary>
        /// The worker's outcome as it completes the task: "result message".
        /// </summary>
        private static string Run(string aWorker, params object[] aArgs)
        {
            TaskCommand lTask = EditTests.NewTask((DBKey)aArgs[0]);
            string lOutcome = null;
            lTask.CompleteEvent += (t, r, m, g) => lOutcome = r + " " + m;
            ((TaskCommand.WorkEventHandler)Delegate.CreateDelegate(typeof(TaskCommand.WorkEventHandler), typeof(EditCommand), aWorker))(lTask, aArgs);
            return lOutcome;
        }

        private static void Written(string aOutcome)
        {
            Assert.Equal("True 写入完成", aOutcome);
        }

        /// <summary>
        /// The words dialog's result: Replace sets [5] and [6]; any other type adds them.
        /// </summary>
        private static NegativeWordModel Words(NegativeWordEditType aType)
        {
            List<long> lNegative = new List<long> { 5 }, lExact = new List<long> { 6 }, lNone = new List<long>();
            return aType == NegativeWordEditType.Replace
                ? new NegativeWordModel { EditType = aType, ReplaceNegative = lNegative, ReplaceExactNegative = lExact, CommonNegativeAdd = lNone, CommonNegativeDelete = lNone, CommonExactNegativeAdd = lNone, CommonExactNegativeDelete = lNone }
                : new NegativeWordModel { EditType = aType, CommonNegativeAdd = lNegative, CommonExactNegativeAdd = lExact, CommonNegativeDelete = lNone, CommonExactNegativeDelete = lNone };
        }

        public static IEnumerable<object[]> AccountKeys()
        {
            yield return new object[] { "Budget", new MAccount { Budget = 300, BudgetType = EBudgetType.Daily }, (Func<MAccount, object>)(a => a.Budget + ":" + a.BudgetType), "300:Daily" };
            yield return new object[] { "ExcludeIps", "[\"1.2.3.4\"]", (Func<MAccount, object>)(a => a.ExcludeIps), "[\"1.2.3.4\"]" };
            yield return new object[] { "Regions", "[\"1\"]", (Func<MAccount, object>)(a => a.Regions), "[\"1\"]" };
        }

        /// <summary>
        /// AccountEdit's budget, excluded-IP and region dialogs.
        /// </summary>
        [Theory]
        [MemberData(nameof(AccountKeys))]
        public void Account_Edit_PanelKeys(string aColumn, object aValue, Func<MAccount, object> aRead, object aExpected)
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            DbCommand lInsert = DalFactory.EditorDB.Account.GetInsertCommand(lConn);
            DalFactory.EditorDB.Account.SetParameter(lInsert, new JW_Account { UUID = 1, ID = long.Parse(lKey.Key) });
            lInsert.ExecuteNonQuery();

            Written(Run("TaskWork_Account_Edit", lKey, aColumn, aValue));

            Assert.Equal(aExpected, aRead(BAccount.GetByAccountID(lKey, long.Parse(lKey.Key))));
        }

        /// <summary>
        /// PlanEdit's negative words: add/delete for one plan, replace (or any edit of a batch).
        /// </summary>
        [Theory]
        [InlineData("CommonNegativeWordEdit", NegativeWordEditType.Common)]
        [InlineData("NegativeWordEdit", NegativeWordEditType.Replace)]
        public void Plan_Edit_PanelKeys(string aColumn, NegativeWordEditType aType)
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn, new JW_Plan { UUID = 1 });

            Written(Run("TaskWork_Plan_Edit", lKey, new List<long> { 1 }, aColumn, Words(aType)));

            MPlan lRead = BPlan.GetByIndex(lKey, 1);
            Assert.Equal("[5][6]", lRead.Negative + lRead.ExactNegative);
        }

        public static IEnumerable<object[]> GroupKeys()
        {
            PriceRatioEditModel lRatio = new PriceRatioEditModel { ExactRatio = 1.1, PhraseRatio = 1.2, BroadRatio = 1.3, MatchPriceStatus = 1 };
            Func<MGroup, object> lWords = g => g.Negative + g.ExactNegative, lRatios = g => g.ExactRatio + "/" + g.PhraseRatio + "/" + g.BroadRatio + "/" + g.MatchPriceStatus;
            yield return new object[] { "Pause_Multi", EPause.pause, (Func<MGroup, object>)(g => g.Pause), EPause.pause };
            yield return new object[] { "Negative", Words(NegativeWordEditType.Replace), lWords, "[5][6]" };
            yield return new object[] { "Negative_Multi", Words(NegativeWordEditType.Common), lWords, "[5][6]" };
            yield return new object[] { "Ratio", lRatio, lRatios, "1.1/1.2/1.3/1" };
            yield return new object[] { "PCPriceRatio_Multi", -1.0, (Func<MGroup, object>)(g => g.PCPriceRatio), -1.0 };
            yield return new object[] { "PriceRatio_Multi", 80.0, (Func<MGroup, object>)(g => g.PriceRatio), 80.0 };
            yield return new object[] { "Price_Multi", 3.5, (Func<MGroup, object>)(g => g.Price), 3.5 };
            yield return new object[] { "Name_Multi", "new", (Func<MGroup, object>)(g => g.Name), "new" };
        }

        /// <summary>
        /// GroupEdit's keys for one group and for a batch.
        /// </summary>
        [Theory]
        [MemberData(nameof(GroupKeys))]
        public void Group_Edit_PanelKeys(string aColumn, object aValue, Func<MGroup, object> aRead, object aExpected)
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            EditTests.Insert(DalFactory.EditorDB.Group, DalFactory.EditorDB.Group.GetInsertCommand, lConn, new JW_Group { UUID = 1, Name = "a" }, new JW_Group { UUID = 2, Name = "b" });

            Written(Run("TaskWork_Group_Edit", lKey, new List<long> { 1, 2 }, aColumn, aValue));

            Assert.All(BGroup.GetListUnion(lKey, new List<long> { 1, 2 }), g => Assert.Equal(aExpected, aRead(g)));
        }

        /// <summary>
        /// KeywordEdit's "group price" box sends Price 0; a key no case knows (as the account panel's
        /// "" was) writes nothing and reports the failure.
        /// </summary>
        [Fact]
        public void Keyword_Edit_PanelKey_UnknownKeyFails()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            EditTests.Insert(DalFactory.EditorDB.Keyword, DalFactory.EditorDB.Keyword.GetAddCommand, lConn, new JW_Keyword { UUID = 1, Word = "a", Price = 2 });

            Assert.Equal("False 写入失败", Run("TaskWork_Self_Edit", lKey, new List<long> { 1 }, "", 0.0));
            Assert.Equal(2.0, BKeyword.GetByIndex(lKey, 1).Price);

            Written(Run("TaskWork_Self_Edit", lKey, new List<long> { 1 }, "Price", 0.0));
            Assert.Equal(0.0, BKeyword.GetByIndex(lKey, 1).Price);
        }

        /// <summary>
        /// IdeaEdit's device box sends "Device".
        /// </summary>
        [Fact]
        public void Idea_Edit_PanelKey()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            EditTests.Insert(DalFactory.EditorDB.Idea, DalFactory.EditorDB.Idea.GetInsertCommand, lConn, new JW_Idea { UUID = 1 });

            Written(Run("TaskWork_Edit_Idea", lKey, new List<long> { 1 }, "Device", EDevicePreference.mobile));

            Assert.Equal(EDevicePreference.mobile, BIdea.GetByIndex(lKey, 1).Device);
        }
    }
}
