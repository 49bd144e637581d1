/*
 * Runs the add workers against a new test database. A plan is built the way the add dialog builds
 * it, then validated and added. An idea is added under a list of group uuids, one of which does
 * not exist. Each add is read back to check the stored fields, including the negative-word uuids
 * resolved back to words through NegativeWordFactory.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Tests.Bll;
using Xunit;

namespace Editor.Tests.Commands
{
    /// <summary>
    /// The add commands' writes (AddCommand's workers): PlanAdd's model as the dialog builds it,
    /// and IdeaAdd's idea under each chosen group.
    /// </summary>
    public class AddCommandTests
    {
        [Fact]
        public void AddPlan_WrittenAndReadBackWithItsNegativeWords()
        {
            EditTests.NewDb(out DBKey lKey);
            // SetAddDefault fills the model first. The negative lists are JSON arrays of word
            // uuids: in this fresh database free gets 1, cheap 2 and used 3.
            MPlan lModel = new MPlan();
            BPlan.SetAddDefault(lKey, lModel);
            lModel.Name = "shoes";
            lModel.Negative = JsonHelper.SerializeObject(new List<long> { NegativeWordFactory.GetNegativeUUID(lKey, "free"), NegativeWordFactory.GetNegativeUUID(lKey, "cheap") });
            lModel.ExactNegative = JsonHelper.SerializeObject(new List<long> { NegativeWordFactory.GetNegativeUUID(lKey, "used") });
            // UpdateRepeat and UpdateBak run before ToValid and Add; after them the test expects
            // NameBak to read back as "shoes".
            BPlan.UpdateRepeat(lModel);
            BPlan.UpdateBak(lModel);
            Assert.Empty(BPlan.ToValid(lKey, lModel, null, false));

            // Add returns the new uuids, and the first plan in an empty table gets 1.
            Assert.Equal(new List<long> { 1 }, BPlan.Add(lKey, lModel));

            MPlan lRead = BPlan.GetByIndex(lKey, 1);
            Assert.Equal(new object[] { "shoes", ETagType.Add, "shoes" }, new object[] { lRead.Name, lRead.Tag, lRead.NameBak });
            Assert.Equal(new[] { "free", "cheap" }, JsonHelper.Deserialize<List<long>>(lRead.Negative).Select(w => NegativeWordFactory.GetNegativeWord(lKey, w)));
            Assert.Equal(new[] { "used" }, JsonHelper.Deserialize<List<long>>(lRead.ExactNegative).Select(w => NegativeWordFactory.GetNegativeWord(lKey, w)));
        }

        /// <summary>
        /// One copy under each chosen group, with that group's parents; a chosen group that is not
        /// stored gets none (no group at all: nothing written, which the worker reports as failed).
        /// </summary>
        [Fact]
        public void AddIdea_OneUnderEachGroupThatExists()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            // Only groups 10 and 20 are stored, each under a different plan, so each idea can be
            // checked for its own group and plan ids.
            EditTests.Insert(DalFactory.EditorDB.Group, DalFactory.EditorDB.Group.GetInsertCommand, lConn, new JW_Group { UUID = 10, ID = 100, PlanUUID = 1, PlanID = 11 }, new JW_Group { UUID = 20, ID = 200, PlanUUID = 2, PlanID = 22 });
            MIdea lModel = new MIdea();
            BIdea.SetAddDefault(lKey, lModel);
            lModel.Title = "title";
            BIdea.UpdateBak(lModel);

            // Group 99 is skipped: three uuids give two ideas, uuid 1 under group 10 and uuid 2
            // under group 20. Each idea copies its group's ID and its plan's uuid and ID.
            Assert.Equal(new List<long> { 1, 2 }, BIdea.Add(EditTests.NewTask(lKey), lKey, new List<long> { 10, 99, 20 }, lModel));

            List<MIdea> lIdeas = BIdea.GetListByGroup(lKey, new List<long> { 10, 20 }).OrderBy(i => i.UUID).ToList();
            Assert.Equal(new[] { "1:10/100:1/11:title:Add", "2:20/200:2/22:title:Add" }, lIdeas.Select(i => i.UUID + ":" + i.GroupUUID + "/" + i.GroupID + ":" + i.PlanUUID + "/" + i.PlanID + ":" + i.Title + ":" + i.Tag));
            // When no listed group exists, the returned list is empty.
            Assert.Empty(BIdea.Add(EditTests.NewTask(lKey), lKey, new List<long> { 99 }, lModel));
        }
    }
}
