using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.EditorDB;
using Editor.Domain.Setting;
using Editor.Tests.Bll;
using Privonex.baiduapi;
using Xunit;

namespace Editor.Tests.Commands
{
    /// <summary>
    /// UploadCommand's worker path: the account's changed plans go to the API stand-in and the ones
    /// it accepts are marked uploaded.
    /// </summary>
    public class UploadCommandTests
    {
        private static DbConnection NewPlans(out DBKey aKey, params JW_Plan[] aRows)
        {
            // Each call points CampaignService.IdFile at a new file in the temp folder, so no two
            // tests share it.
            CampaignService.IdFile = Path.Combine(Path.GetTempPath(), "EditorUploadTests", Guid.NewGuid() + ".txt");
            DbConnection lConn = EditTests.NewDb(out aKey);
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn, aRows);
            return lConn;
        }

        [Fact]
        public void Upload_MarksTheAddedAndChangedPlansUploaded_LeavesTheOthers()
        {
            OnlineConfig.Upload = new UploadSetting();
            // Plan 1 is a new add with no ID, plan 2 is renamed below, and plan 3 differs from its
            // Bak without ever being edited.
            DbConnection lConn = NewPlans(out DBKey lKey, new JW_Plan { UUID = 1, Name = "new", Tag = ETagType.Add, TagBak = ETagType.Add }, new JW_Plan { UUID = 2, ID = 50, Name = "b", NameBak = "b" }, new JW_Plan { UUID = 3, ID = 60, Name = "c", NameBak = "c0" });
            BPlan.EditName(EditTests.NewTask(lKey), lKey, new List<long> { 2 }, "b2");
            TaskCommand lTask = EditTests.NewTask(lKey);

            Assert.Empty(BPlan.Upload(lTask, lKey));

            Assert.Equal("00,00,00", EditTests.State(DalFactory.EditorDB.Plan, lConn, "JW_Plan"));
            Assert.Equal(new object[] { 1L, "new", ETagType.Default }, new object[] { BPlan.GetByIndex(lKey, 1).ID, BPlan.GetByIndex(lKey, 1).NameBak, BPlan.GetByIndex(lKey, 1).TagBak });
            Assert.Equal(new object[] { 50L, "b2" }, new object[] { BPlan.GetByIndex(lKey, 2).ID, BPlan.GetByIndex(lKey, 2).NameBak });
            // Plan 3 was not changed through an edit, so it keeps NameBak c0.
            Assert.Equal("c0", BPlan.GetByIndex(lKey, 3).NameBak);
            // Progress counts the two plans that were uploaded.
            Assert.Equal(new[] { 2, 2 }, new[] { lTask.Current, lTask.Total });
        }

        /// <summary>
        /// A batch the API refuses (a changed plan it has no id for) stays changed, with the refusal
        /// as the failure; the other batches are still marked.
        /// </summary>
        [Fact]
        public void Upload_RefusedBatchStaysChanged()
        {
            // A PlanUpdateCount of 1 puts each plan in a batch of its own, so the refusal of plan
            // 1 does not hold back plan 2.
            OnlineConfig.Upload = new UploadSetting { PlanUpdateCount = 1 };
            DbConnection lConn = NewPlans(out DBKey lKey, new JW_Plan { UUID = 1, Name = "a" }, new JW_Plan { UUID = 2, ID = 50, Name = "b" });
            BPlan.EditName(EditTests.NewTask(lKey), lKey, new List<long> { 1, 2 }, "x");

            List<ApiResFailure> lFailures = BPlan.Upload(EditTests.NewTask(lKey), lKey);

            Assert.Equal("no campaign x", Assert.Single(lFailures).message);
            // Plan 1, which has no ID, keeps a changed state, while plan 2 reads "00" like the
            // uploaded rows in the test above.
            Assert.Equal("21,00", EditTests.State(DalFactory.EditorDB.Plan, lConn, "JW_Plan"));
        }
    }
}
