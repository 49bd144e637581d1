/*
 * Shows the open account in tabs: its edit panel, its report, then one tab per level (plans,
 * groups, keywords, ideas), each a multi-select list beside that level's edit panel. Every level
 * remembers the uuids chosen in it, hands copies to its edit helper through GetSelectedUuid, and
 * reloads that helper whenever the choice or the rows change. ToRefresh rebuilds all levels from
 * the BLL for the current key and scope. ToSetScope sets the scope to the account, one plan or one
 * group, and loading another account resets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Editor.Application.Operate.Add;
using Editor.Application.Operate.EditPanel;
using Editor.Application.Operate.Report;
using Editor.BLL.EditorDB;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Pro.Common;

namespace Editor.Application.MainWindow
{
    /// <summary>
    /// The open account's data by level: the account (its panel and its report), then the plans,
    /// groups, keywords and ideas under the node chosen in the tree, each beside its edit panel.
    /// The rows chosen in a level are what its panel edits; the plan and idea levels open their add
    /// dialogs (an idea is added under the groups chosen in the group level).
    /// </summary>
    public class CenterGrid : UserControl
    {
        /// <summary>
        /// One level's rows, the uuids chosen among them, and its panel's load.
        /// </summary>
        private class Level
        {
            public ListBox Rows;
            public Func<object, long> Uuid;
            /// <summary>
            /// Replaced with a new list on each selection change, never changed in place; SetRows
            /// relies on this.
            /// </summary>
            public List<long> Selected = new List<long>();
            public Action<DBKey> LoadPanel;

            /// <summary>
            /// Returns a copy, so a helper or an add dialog holding it is not affected by later
            /// selection changes.
            /// </summary>
            public List<long> GetSelected()
            {
                return new List<long>(Selected);
            }
        }

        private readonly TabControl mTabs = new TabControl();
        private readonly AccountEditHelper mAccountHelper;
        private readonly AccountReportHelper mReportHelper;
        private readonly Level mPlan;
        private readonly Level mGroup;
        private readonly Level mKeyword;
        private readonly Level mIdea;
        private DBKey mKey;
        private EDataType mScopeType = EDataType.Account;
        private long mScopeUuid;

        public CenterGrid()
        {
            AccountEdit accountEdit = new AccountEdit();
            mAccountHelper = new AccountEditHelper(accountEdit);
            mTabs.Items.Add(new TabItem { Header = EDataType.Account.GetAttachBinderData(), Content = accountEdit });
            AccountReport report = new AccountReport();
            mReportHelper = new AccountReportHelper(report);
            mTabs.Items.Add(new TabItem { Header = "账户报告", Content = report });

            PlanEdit planEdit = new PlanEdit();
            PlanEditHelper planHelper = new PlanEditHelper(planEdit);
            // The add lambda reads mKey when the button is clicked, so the dialog opens on
            // whichever account is open at that moment.
            mPlan = AddLevel(EDataType.Plan, "Name", o => ((MPlan)o).UUID, planEdit, planHelper.ToLoadData, () => ShowAdd(new PlanAdd(mKey)));
            planHelper.GetSelectedUuid = mPlan.GetSelected;

            GroupEdit groupEdit = new GroupEdit();
            GroupEditHelper groupHelper = new GroupEditHelper(groupEdit);
            mGroup = AddLevel(EDataType.Group, "Name", o => ((MGroup)o).UUID, groupEdit, groupHelper.ToLoadData);
            groupHelper.GetSelectedUuid = mGroup.GetSelected;

            KeywordEdit keywordEdit = new KeywordEdit();
            KeywordEditHelper keywordHelper = new KeywordEditHelper(keywordEdit);
            mKeyword = AddLevel(EDataType.Keyword, "Word", o => ((MKeyword)o).UUID, keywordEdit, keywordHelper.ToLoadData);
            keywordHelper.GetSelectedUuid = mKeyword.GetSelected;

            IdeaEdit ideaEdit = new IdeaEdit();
            IdeaEditHelper ideaHelper = new IdeaEditHelper(ideaEdit);
            // The idea dialog gets a copy of the groups chosen in the group tab at the moment of
            // the click, so new ideas go under those groups.
            mIdea = AddLevel(EDataType.Idea, "Title", o => ((MIdea)o).UUID, ideaEdit, ideaHelper.ToLoadData, () => ShowAdd(new IdeaAdd(mKey, mGroup.GetSelected())));
            ideaHelper.GetSelectedUuid = mIdea.GetSelected;

            Content = mTabs;
        }

        /// <summary>
        /// Builds a level's tab and returns the Level. The add button appears only when aAdd is
        /// given, and it does nothing while no account is open.
        /// </summary>
        private Level AddLevel(EDataType aType, string aDisplay, Func<object, long> aUuid, UIElement aPanel, Action<DBKey> aLoadPanel, Action aAdd = null)
        {
            Level level = new Level
            {
                Rows = new ListBox { SelectionMode = SelectionMode.Extended, DisplayMemberPath = aDisplay },
                Uuid = aUuid,
                LoadPanel = aLoadPanel
            };
            level.Rows.SelectionChanged += (s, e) =>
            {
                // The uuids are rebuilt from every chosen row in the list box's own order, then
                // the level's panel reloads for the current account.
                level.Selected = level.Rows.SelectedItems.Cast<object>().Select(level.Uuid).ToList();
                level.LoadPanel(mKey);
            };
            DockPanel rows = new DockPanel();
            if (aAdd != null)
            {
                Button add = new Button { Content = "新增" + aType.GetAttachBinderData() };
                add.Click += (s, e) => { if (mKey != null) aAdd(); };
                DockPanel.SetDock(add, Dock.Top);
                rows.Children.Add(add);
            }
            rows.Children.Add(level.Rows);
            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            // The rows take the remaining width; the edit panel sits in a fixed 380-wide scroll
            // viewer in the second column.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ScrollViewer panel = new ScrollViewer { Content = aPanel, Width = 380 };
            Grid.SetColumn(panel, 1);
            grid.Children.Add(rows);
            grid.Children.Add(panel);
            mTabs.Items.Add(new TabItem { Header = aType.GetAttachBinderData(), Content = grid });
            return level;
        }

        private void ShowAdd(Window aDialog)
        {
            aDialog.Owner = Window.GetWindow(this);
            aDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            aDialog.ShowDialog();
        }

        /// <summary>
        /// Shows account aKey from its top (null: nothing).
        /// </summary>
        public void ToLoadData(DBKey aKey)
        {
            // The scope resets to the whole account for a null key or a different account,
            // compared by ToString. Reloading the same account keeps the tree's scope.
            if (aKey == null || mKey == null || aKey.ToString() != mKey.ToString())
            {
                mScopeType = EDataType.Account;
                mScopeUuid = 0;
            }
            mKey = aKey;
            ToRefresh();
        }

        /// <summary>
        /// Shows the rows under the tree's node: the account, plan aUuid or group aUuid.
        /// </summary>
        public void ToSetScope(EDataType aType, long aUuid)
        {
            mScopeType = aType;
            mScopeUuid = aUuid;
            ToRefresh();
        }

        /// <summary>
        /// Reloads every level's rows from the BLL, keeping the rows chosen, and every panel.
        /// </summary>
        public void ToRefresh()
        {
            try
            {
                if (mKey == null)
                {
                    mAccountHelper.ToClear();
                    mReportHelper.ToClear();
                    foreach (Level level in new[] { mPlan, mGroup, mKeyword, mIdea })
                    {
                        SetRows(level, null);
                    }
                    return;
                }
                List<MPlan> plans;
                List<MGroup> groups;
                List<long> scope = new List<long> { mScopeUuid };
                // Plan scope shows one plan and its groups. Group scope shows the groups
                // GetListUnion returns and the plans that own them. Any other scope shows all
                // plans and all their groups.
                switch (mScopeType)
                {
                    case EDataType.Plan:
                        plans = BPlan.GetList(mKey, scope);
                        groups = BGroup.GetListByPlan(mKey, scope);
                        break;
                    case EDataType.Group:
                        groups = BGroup.GetListUnion(mKey, scope);
                        plans = BPlan.GetList(mKey, groups.Select(g => g.PlanUUID).ToList());
                        break;
                    default:
                        plans = BPlan.GetList(mKey);
                        groups = BGroup.GetListByPlan(mKey, plans.Select(p => p.UUID).ToList());
                        break;
                }
                // Keywords and ideas are always the ones under the groups shown, so they follow
                // the scope too.
                List<long> groupUuids = groups.Select(g => g.UUID).ToList();
                SetRows(mPlan, plans);
                SetRows(mGroup, groups);
                SetRows(mKeyword, BKeyword.GetListByGroup(mKey, groupUuids));
                SetRows(mIdea, BIdea.GetListByGroup(mKey, groupUuids));
                mAccountHelper.ToLoadData(mKey);
                // Passes false here; ToRefreshReport passes true to reload even when the shown
                // dates are unchanged.
                mReportHelper.LoadReportData(false);
            }
            catch (Exception ex)
            {
                // A failure is logged, and levels already set before it keep their new rows.
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Reloads the account report, even for the dates it shows.
        /// </summary>
        public void ToRefreshReport()
        {
            mReportHelper.LoadReportData(true);
        }

        private void SetRows(Level aLevel, IEnumerable aRows)
        {
            // Taken before ItemsSource is replaced. Replacing it can clear the list box's
            // selection and fire SelectionChanged, which assigns a new list to Selected, but this
            // reference keeps the uuids chosen before the reload.
            List<long> selected = aLevel.Selected;
            aLevel.Rows.ItemsSource = aRows;
            // Rows whose uuid was chosen are chosen again. For example, with uuids 5 and 9 chosen
            // and new rows 5 and 7, only row 5 is reselected, and SelectionChanged sets Selected
            // to [5].
            foreach (object row in aRows ?? new object[0])
            {
                if (selected.Contains(aLevel.Uuid(row)))
                {
                    aLevel.Rows.SelectedItems.Add(row);
                }
            }
            // The panel reloads even when no selection change fired, for example when the key
            // becomes null.
            aLevel.LoadPanel(mKey);
        }
    }
}
