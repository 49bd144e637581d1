using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Xunit;

namespace Editor.Tests.Bll
{
    /// <summary>
    /// The rules under every Edit*: a cancel stops the write, a uuid with no row fails the edit
    /// without stopping it, and the change marks are the ones upload and restore work from.
    /// </summary>
    public class EditRuleTests
    {
        private static DbConnection NewPlans(out DBKey aKey, params JW_Plan[] aRows)
        {
            DbConnection lConn = EditTests.NewDb(out aKey);
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn, aRows);
            return lConn;
        }

        private static string[] Names(DBKey aKey)
        {
            return BPlan.GetList(aKey, new List<long> { 1, 2 }).OrderBy(p => p.UUID).Select(p => p.Name).ToArray();
        }

        [Fact]
        public void Cancel_BeforeTheStartWritesNothing_DuringTheRunStopsBeforeTheNextRow()
        {
            DbConnection lConn = NewPlans(out DBKey lKey, new JW_Plan { UUID = 1, Name = "a" }, new JW_Plan { UUID = 2, Name = "b" });
            TaskCommand lTask = EditTests.NewTask(lKey);
            lTask.Cancel();
            Assert.False(BPlan.EditName(lTask, lKey, new List<long> { 1, 2 }, "x"));
            Assert.Equal(new[] { "a", "b" }, Names(lKey));
            Assert.Equal("00,00", EditTests.State(DalFactory.EditorDB.Plan, lConn, "JW_Plan"));

            lTask = EditTests.NewTask(lKey);
            lTask.ProgressChanged += (t, c, n) => t.Cancel();
            Assert.False(BPlan.EditName(lTask, lKey, new List<long> { 1, 2 }, "x"));
            Assert.Equal(new[] { "x", "b" }, Names(lKey));
        }

        [Fact]
        public void MissingUuid_FailsTheEditAndTheOtherRowsAreStillWritten()
        {
            NewPlans(out DBKey lKey, new JW_Plan { UUID = 1, Name = "a" }, new JW_Plan { UUID = 2, Name = "b" });
            TaskCommand lTask = EditTests.NewTask(lKey);
            Assert.False(BPlan.EditName(lTask, lKey, new List<long> { 99, 2 }, "x"));
            Assert.Equal(new[] { "a", "x" }, Names(lKey));
            Assert.Equal(2, lTask.Current);
        }

        /// <summary>
        /// An added row keeps its Add tag; an unchanged one becomes Update and keeps its Bak
        /// values, which restore brings back (RestoreCommandTests).
        /// </summary>
        [Fact]
        public void ChangeMarks_AddedRowKeepsAdd_BakValueKept()
        {
            DbConnection lConn = NewPlans(out DBKey lKey, new JW_Plan { UUID = 1, Name = "a", Tag = ETagType.Add }, new JW_Plan { UUID = 2, Name = "b", NameBak = "b" });
            Assert.True(BPlan.EditName(EditTests.NewTask(lKey), lKey, new List<long> { 1, 2 }, "x"));
            Assert.Equal("11,21", EditTests.State(DalFactory.EditorDB.Plan, lConn, "JW_Plan"));
            Assert.Equal("b", BPlan.GetByIndex(lKey, 2).NameBak);
        }
    }
}
