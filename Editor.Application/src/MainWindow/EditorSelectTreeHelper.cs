using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Privonex.MainSDK.Models;
using Pro.Common;

namespace Editor.Application.MainWindow
{
    /// <summary>
    /// 选择树: fills an EditorSelectTree with the levels given (the account, its plans, their
    /// groups) from the BLL, filtered by a TreeViewSearchTask, and keeps the groups checked across
    /// searches.
    /// </summary>
    public class EditorSelectTreeHelper
    {
        private readonly EditorSelectTree mTree;
        private readonly List<EDataType> mLevels;
        private readonly HashSet<long> mSelectGroups = new HashSet<long>();

        public EditorSelectTreeHelper(EditorSelectTree aTree, params EDataType[] aLevels)
        {
            mTree = aTree;
            mLevels = aLevels.ToList();
        }

        /// <summary>
        /// 载入: the whole tree of account aKey, with the groups aSelectGroups checked.
        /// </summary>
        public void ToLoad(DBKey aKey, List<long> aSelectGroups)
        {
            ToSearch(new TreeViewSearchTask { Key = aKey, SelectIndex = aSelectGroups ?? new List<long>() });
        }

        /// <summary>
        /// 搜索: the tree rebuilt from GetSearchData(aTask); aTask.SelectIndex, when given, becomes
        /// the checked groups.
        /// </summary>
        public void ToSearch(TreeViewSearchTask aTask)
        {
            try
            {
                if (aTask.SelectIndex != null)
                {
                    mSelectGroups.Clear();
                    mSelectGroups.UnionWith(aTask.SelectIndex);
                }
                mTree.Tree.Items.Clear();
                ItemsControl planParent = mTree.Tree;
                List<TreeViewItem> planNodes = new List<TreeViewItem>();
                if (mLevels.Contains(EDataType.Account))
                {
                    ResGetAccList account = AccountManager.GetAccountByID(MyConvert.ToLong(aTask.Key.Key));
                    planParent = Node(account != null ? account.AccName : aTask.Key.Key, false, c => planNodes.ForEach(p => ((CheckBox)p.Header).IsChecked = c));
                    mTree.Tree.Items.Add(planParent);
                }
                foreach (KeyValuePair<MPlan, List<MGroup>> plan in GetSearchData(aTask))
                {
                    List<TreeViewItem> groupNodes = new List<TreeViewItem>();
                    TreeViewItem planNode = Node(plan.Key.Name, false, c => groupNodes.ForEach(g => ((CheckBox)g.Header).IsChecked = c));
                    planNodes.Add(planNode);
                    planParent.Items.Add(planNode);
                    foreach (MGroup group in mLevels.Contains(EDataType.Group) ? plan.Value : new List<MGroup>())
                    {
                        long uuid = group.UUID;
                        groupNodes.Add(Node(group.Name, mSelectGroups.Contains(uuid), c => { if (c) mSelectGroups.Add(uuid); else mSelectGroups.Remove(uuid); }));
                        planNode.Items.Add(groupNodes.Last());
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 选择的组: the uuids of the checked groups, shown or not.
        /// </summary>
        public List<long> GetSelectGroupIndex()
        {
            return mSelectGroups.ToList();
        }

        /// <summary>
        /// A node whose check box calls aOnCheck with its new state.
        /// </summary>
        private static TreeViewItem Node(string aName, bool aChecked, Action<bool> aOnCheck)
        {
            CheckBox box = new CheckBox { Content = aName, IsChecked = aChecked };
            box.Checked += (s, e) => aOnCheck(true);
            box.Unchecked += (s, e) => aOnCheck(false);
            return new TreeViewItem { Header = box, IsExpanded = true };
        }

        /// <summary>
        /// 搜索数据: the plans of aTask.Key, each with its groups that meet every search of aTask:
        /// Text, the group's or its plan's name holds it; OnlineStatus and Pause, the group's;
        /// Exist, the group has ExistStatus children of its Type (keywords or ideas). A plan with
        /// no such group stays only when its name holds the text and no other search is set.
        /// </summary>
        public static List<KeyValuePair<MPlan, List<MGroup>>> GetSearchData(TreeViewSearchTask aTask)
        {
            List<MPlan> plans = BPlan.GetList(aTask.Key);
            List<MGroup> groups = BGroup.GetListByPlan(aTask.Key, plans.Select(p => p.UUID).ToList());
            object value;
            string text = aTask.Search.TryGetValue(TreeViewSearchType.Text, out value) ? (string)value ?? "" : "";
            if (aTask.Search.TryGetValue(TreeViewSearchType.OnlineStatus, out value))
            {
                groups = groups.Where(g => g.OnlineStatus == (EOnlineStatus)value).ToList();
            }
            if (aTask.Search.TryGetValue(TreeViewSearchType.Pause, out value))
            {
                groups = groups.Where(g => g.Pause == (EPause)value).ToList();
            }
            if (aTask.Search.TryGetValue(TreeViewSearchType.Exist, out value))
            {
                TreeViewSearchExist exist = (TreeViewSearchExist)value;
                List<long> uuids = groups.Select(g => g.UUID).ToList();
                List<long> parents = exist.Type == EDataType.Keyword
                    ? BKeyword.GetListByGroup(aTask.Key, uuids).Select(k => k.GroupUUID).ToList()
                    : BIdea.GetListByGroup(aTask.Key, uuids).Select(i => i.GroupUUID).ToList();
                groups = groups.Where(g => parents.Count(p => p == g.UUID) == exist.ExistStatus).ToList();
            }
            bool onlyText = aTask.Search.Keys.All(k => k == TreeViewSearchType.Text);
            List<KeyValuePair<MPlan, List<MGroup>>> result = new List<KeyValuePair<MPlan, List<MGroup>>>();
            foreach (MPlan plan in plans)
            {
                bool planHolds = (plan.Name ?? "").Contains(text);
                List<MGroup> planGroups = groups.Where(g => g.PlanUUID == plan.UUID && (planHolds || (g.Name ?? "").Contains(text))).ToList();
                if (planGroups.Count > 0 || (planHolds && onlyText))
                {
                    result.Add(new KeyValuePair<MPlan, List<MGroup>>(plan, planGroups));
                }
            }
            return result;
        }
    }
}
