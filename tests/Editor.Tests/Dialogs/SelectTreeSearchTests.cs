/*
 * Builds three plans, three groups and one idea in a fresh editor database, then runs the tree
 * search with a text and at most one extra filter, checking which plans and groups it keeps. The
 * local Search function prints each plan's UUID, a colon and the comma-joined UUIDs of its kept
 * groups, with plans joined by semicolons.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.Application.MainWindow;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Tests.Bll;
using Xunit;

namespace Editor.Tests.Dialogs
{
    /// <summary>
    /// IdeaAdd's tree search: the plans and groups its searches (name, no idea, status, paused)
    /// leave, through EditorSelectTreeHelper's data part (no WPF type).
    /// </summary>
    public class SelectTreeSearchTests
    {
        [Fact]
        public void Search_ByNameExistStatusAndPause()
        {
            DbConnection lConn = EditTests.NewDb(out DBKey lKey);
            // Plan 3 gets no group, so the cases show when a plan with nothing under it is kept.
            EditTests.Insert(DalFactory.EditorDB.Plan, DalFactory.EditorDB.Plan.GetAddCommand, lConn, new JW_Plan { UUID = 1, Name = "shoes" }, new JW_Plan { UUID = 2, Name = "hats" }, new JW_Plan { UUID = 3, Name = "empty" });
            EditTests.Insert(DalFactory.EditorDB.Group, DalFactory.EditorDB.Group.GetInsertCommand, lConn,
                new JW_Group { UUID = 10, PlanUUID = 1, Name = "red", Pause = EPause.pause },
                new JW_Group { UUID = 11, PlanUUID = 1, Name = "blue", OnlineStatus = EOnlineStatus.Group_Effective },
                new JW_Group { UUID = 12, PlanUUID = 2, Name = "red cap" });
            // Only group 11 holds an idea, which lets the idea filter tell it from groups 10 and
            // 12.
            EditTests.Insert(DalFactory.EditorDB.Idea, DalFactory.EditorDB.Idea.GetInsertCommand, lConn, new JW_Idea { UUID = 30, GroupUUID = 11 });

            string Search(string aText, TreeViewSearchType aType = TreeViewSearchType.Text, object aValue = null)
            {
                TreeViewSearchTask lTask = new TreeViewSearchTask { Key = lKey };
                lTask.Search[TreeViewSearchType.Text] = aText;
                // The text entry is always set, even when empty; a second filter is added only
                // when a value is given.
                if (aValue != null) lTask.Search[aType] = aValue;
                return string.Join(";", EditorSelectTreeHelper.GetSearchData(lTask).Select(p => p.Key.UUID + ":" + string.Join(",", p.Value.Select(g => g.UUID))));
            }

            Assert.Equal("1:10,11;2:12;3:", Search(""));
            // "red" matches group 10 and "red cap", and plan 3, with no match, drops out.
            Assert.Equal("1:10;2:12", Search("red"));
            Assert.Equal("2:12", Search("hats"));
            Assert.Equal("3:", Search("empty"));
            // ExistStatus 0 for ideas keeps the groups that hold no idea, 10 and 12; plan 3 has no
            // group and is left out.
            Assert.Equal("1:10;2:12", Search("", TreeViewSearchType.Exist, new TreeViewSearchExist { ExistStatus = 0, Type = EDataType.Idea }));
            Assert.Equal("1:11", Search("", TreeViewSearchType.OnlineStatus, EOnlineStatus.Group_Effective));
            Assert.Equal("1:10", Search("", TreeViewSearchType.Pause, EPause.pause));
            Assert.Equal("2:12", Search("cap", TreeViewSearchType.Pause, EPause.enable));
            // Under a status filter plan 3 is dropped, even though its name matches, because it
            // has no group to pass the filter.
            Assert.Equal("", Search("empty", TreeViewSearchType.Pause, EPause.pause));
        }
    }
}
