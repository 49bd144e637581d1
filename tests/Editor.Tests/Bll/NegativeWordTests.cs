/*
 * Checks the negative-word logic against a new test database for each test. Rows are seeded with
 * JSON arrays of word uuids in their Negative and ExactNegative columns, then the BLL reads, edits
 * and resolves those lists. NegativeWordFactory maps each word to a uuid it hands out in order.
 * The word limits come from the account row whose ID is the key's number.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Xunit;

namespace Editor.Tests.Bll
{
    /// <summary>
    /// Negative words: the words the negative-word dialogs load as shared by the selection, the
    /// add/delete and replace edits they send, the word table behind the uuids, and the limits by
    /// account level.
    /// </summary>
    public class NegativeWordTests
    {
        /// <summary>
        /// Plans 1 and 2 share words 2 and 3 ([1,2,3] against [3,4,2]) and exact word 7 ([7]
        /// against [8,7]). Adding plan 3, whose ExactNegative is empty, narrows Negative to [2] and
        /// leaves no exact word at all.
        /// </summary>
        [Fact]
        public void SameNegativeWord_OnlyWordsEverySelectedRowHolds()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn,
                new JW_Plan { UUID = 1, Negative = "[1,2,3]", ExactNegative = "[7]" },
                new JW_Plan { UUID = 2, Negative = "[3,4,2]", ExactNegative = "[8,7]" },
                new JW_Plan { UUID = 3, Negative = "[2]", ExactNegative = "" });
            EditTests.Insert(DalFactory.EditorDB.Group, DalFactory.EditorDB.Group.GetInsertCommand, lConn,
                new JW_Group { UUID = 1, Negative = "[5,6]" }, new JW_Group { UUID = 2, Negative = "[6]" });
            // Both lists start null and are passed by ref to all three calls. Each call sets them
            // afresh rather than appending, as the second call's shorter [2] shows.
            List<long> lNegative = null, lExact = null;

            BPlan.GetSameNegativeWord(lKey, new List<long> { 1, 2 }, ref lNegative, ref lExact);
            Assert.Equal(new long[] { 2, 3 }, lNegative);
            Assert.Equal(new long[] { 7 }, lExact);
            BPlan.GetSameNegativeWord(lKey, new List<long> { 1, 2, 3 }, ref lNegative, ref lExact);
            Assert.Equal(new long[] { 2 }, lNegative);
            Assert.Empty(lExact);
            // Groups get the same intersection over their own rows: [5,6] and [6] give [6].
            BGroup.GetSameNegativeWord(lKey, new List<long> { 1, 2 }, ref lNegative, ref lExact);
            Assert.Equal(new long[] { 6 }, lNegative);
        }

        [Fact]
        public void EditNegativeWord_AddDeleteKeepsEachRowsOtherWords_ReplaceSetsTheLists()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn,
                new JW_Plan { UUID = 1, Negative = "[1,2]" }, new JW_Plan { UUID = 2, Negative = "[2,5]", ExactNegative = "[9]" });
            EditTests.Insert(DalFactory.EditorDB.Group, DalFactory.EditorDB.Group.GetInsertCommand, lConn, new JW_Group { UUID = 1, Negative = "[1]" });
            // A Common edit works on each row's own list. Word 2 is removed and 3 is appended, so
            // plan 1's [1,2] becomes [1,3] and plan 2's [2,5] becomes [5,3]. Exact word 9 is added
            // to plan 1, which had none, and is not doubled in plan 2, which already held it.
            var lAddDelete = new NegativeWordModel
            {
                EditType = NegativeWordEditType.Common,
                CommonNegativeAdd = new List<long> { 3 }, CommonNegativeDelete = new List<long> { 2 },
                CommonExactNegativeAdd = new List<long> { 9 }, CommonExactNegativeDelete = new List<long>()
            };
            // Replace ignores what the row held: group 1's [1] becomes [4], and the empty exact
            // list is stored as "[]".
            var lReplace = new NegativeWordModel { EditType = NegativeWordEditType.Replace, ReplaceNegative = new List<long> { 4 }, ReplaceExactNegative = new List<long>() };

            Assert.True(BPlan.EditNegativeWord(EditTests.NewTask(lKey), lKey, new List<long> { 1, 2 }, lAddDelete));
            Assert.Equal(new[] { "[1,3]", "[9]", "[5,3]", "[9]" }, BPlan.GetList(lKey, new List<long> { 1, 2 }).OrderBy(p => p.UUID).SelectMany(p => new[] { p.Negative, p.ExactNegative }));
            Assert.True(BGroup.EditNegativeWord(EditTests.NewTask(lKey), lKey, new List<long> { 1 }, lReplace));
            MGroup lGroup = BGroup.GetListUnion(lKey, new List<long> { 1 }).Single();
            Assert.Equal(new[] { "[4]", "[]" }, new[] { lGroup.Negative, lGroup.ExactNegative });
        }

        [Fact]
        public void NegativeUUID_FindsTheStoredWordOrAddsItUnderTheNextUuid()
        {
            // Uuids count up from 1 in a fresh database: free gets 1 and cheap gets 2. Asking for
            // free again returns its stored uuid instead of adding a row, and a uuid never handed
            // out resolves to null.
            EditTests.NewDb(out DBKey lKey);
            Assert.Equal(1, NegativeWordFactory.GetNegativeUUID(lKey, "free"));
            Assert.Equal(2, NegativeWordFactory.GetNegativeUUID(lKey, "cheap"));
            Assert.Equal(1, NegativeWordFactory.GetNegativeUUID(lKey, "free"));
            Assert.Equal("cheap", NegativeWordFactory.GetNegativeWord(lKey, 2));
            Assert.Null(NegativeWordFactory.GetNegativeWord(lKey, 3));
        }

        /// <summary>
        /// The limits UserLevelNoticeWindow shows per level; no account row (level null here)
        /// gets level 4's.
        /// </summary>
        [Theory]
        [InlineData(1, 400, 800)]
        [InlineData(2, 300, 600)]
        [InlineData(3, 200, 400)]
        [InlineData(4, 200, 200)]
        [InlineData(null, 200, 200)]
        public void NegativeCount_ByAccountLevel(int? aLevel, int aNegative, int aExact)
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            // With no level the account row is not written at all, and that case expects the same
            // 200/200 as level 4.
            if (aLevel.HasValue)
            {
                DbCommand lInsert = DalFactory.EditorDB.Account.GetInsertCommand(lConn);
                // The row's ID is the key's number, which ties this account to the key the limit
                // lookups are given.
                DalFactory.EditorDB.Account.SetParameter(lInsert, new JW_Account { UUID = 1, ID = long.Parse(lKey.Key), UserLevel = aLevel.Value });
                lInsert.ExecuteNonQuery();
            }
            Assert.Equal(new[] { aNegative, aExact }, new[] { NegativeWordFactory.GetNegativeCount(lKey), NegativeWordFactory.GetExcatNegativeCount(lKey) });
        }
    }
}
