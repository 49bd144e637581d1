/*
 * Edits one row of each kind through the BLL edit methods on a test database: the account budget,
 * a plan name, a group price, a keyword price and an idea title. It then calls BAccount.Restore
 * and reads each row back. Each edited row was seeded with its value equal to its Bak value, so
 * restore is expected to land back on the seeded values.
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
    /// RestoreCommand's worker path: every row a local edit changed gets its Bak values back.
    /// </summary>
    public class RestoreCommandTests
    {
        [Fact]
        public void Restore_BringsBackTheBakValuesOfEveryEditedRow()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            long lAccountID = long.Parse(lKey.Key);
            DbCommand lInsert = DalFactory.EditorDB.Account.GetInsertCommand(lConn);
            DalFactory.EditorDB.Account.SetParameter(lInsert, new JW_Account { UUID = 1, ID = lAccountID, Budget = 10, BudgetBak = 10 });
            lInsert.ExecuteNonQuery();
            // Plan 2's Name already differs from its NameBak but is never edited. After restore it
            // still reads "b", so only rows changed by an edit are put back.
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn, new JW_Plan { UUID = 1, Name = "a", NameBak = "a" }, new JW_Plan { UUID = 2, Name = "b", NameBak = "b0" });
            EditTests.Insert(DalFactory.EditorDB.Group, DalFactory.EditorDB.Group.GetInsertCommand, lConn, new JW_Group { UUID = 10, PlanUUID = 1, Price = 1, PriceBak = 1 });
            EditTests.Insert(DalFactory.EditorDB.Keyword, DalFactory.EditorDB.Keyword.GetAddCommand, lConn, new JW_Keyword { UUID = 20, GroupUUID = 10, Price = 2, PriceBak = 2 });
            EditTests.Insert(DalFactory.EditorDB.Idea, DalFactory.EditorDB.Idea.GetInsertCommand, lConn, new JW_Idea { UUID = 30, GroupUUID = 10, Title = "t", TitleBak = "t", Tag = ETagType.Add, TagBak = ETagType.Add });
            BAccount.EditBudget(EditTests.NewTask(lKey), lKey, new MAccount { Budget = 99 });
            BPlan.EditName(EditTests.NewTask(lKey), lKey, new List<long> { 1 }, "x");
            BGroup.EditPrice(EditTests.NewTask(lKey), lKey, new List<long> { 10 }, 9);
            BKeyword.EditPrice(EditTests.NewTask(lKey), lKey, new List<long> { 20 }, 9);
            BIdea.EditTitle(EditTests.NewTask(lKey), lKey, new List<long> { 30 }, "u");

            // Five rows were edited (the account, plan 1, the group, the keyword and the idea),
            // and Restore returns that count.
            Assert.Equal(5, BAccount.Restore(lKey));

            Assert.Equal(10.0, BAccount.GetByAccountID(lKey, lAccountID).Budget);
            Assert.Equal(new[] { "a", "b" }, BPlan.GetList(lKey).OrderBy(p => p.UUID).Select(p => p.Name));
            // Both plans then report the same "00" state string that uploaded rows show in the
            // upload tests.
            Assert.Equal("00,00", EditTests.State(DalFactory.EditorDB.Plan, lConn, "JW_Plan"));
            Assert.Equal(1.0, BGroup.GetListByPlan(lKey, new List<long> { 1 }).Single().Price);
            Assert.Equal(2.0, BKeyword.GetListByGroup(lKey, new List<long> { 10 }).Single().Price);
            // The idea's Tag stays Add because its TagBak was seeded as Add.
            Assert.Equal(new object[] { "t", ETagType.Add }, new object[] { BIdea.GetByIndex(lKey, 30).Title, BIdea.GetByIndex(lKey, 30).Tag });
        }
    }
}
