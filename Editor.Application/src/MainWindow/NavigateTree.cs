/*
 * Shows the open account as a tree with the account at the root, its plans under it and each
 * plan's groups under that plan, all rebuilt from the BLL lists on every ToLoadData call. Each
 * node's Tag is its (type, uuid) pair. mSelected keeps the chosen pair, so a rebuild can mark that
 * node selected again. Selecting a node that differs from mSelected raises NodeSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Pro.Common;
using Privonex.MainSDK.Models;

namespace Editor.Application.MainWindow
{
    /// <summary>
    /// The open account with its plans and their groups. Choosing a node raises NodeSelected with
    /// its level and uuid (the account's is 0).
    /// </summary>
    public class NavigateTree : UserControl
    {
        private readonly TreeView mTree = new TreeView();
        /// <summary>
        /// The start value matches the root's tag, so the account root counts as chosen until
        /// another node is picked.
        /// </summary>
        private Tuple<EDataType, long> mSelected = Tuple.Create(EDataType.Account, 0L);
        private DBKey mKey;

        public event Action<EDataType, long> NodeSelected;

        public NavigateTree()
        {
            mTree.SelectedItemChanged += Tree_SelectedItemChanged;
            Content = mTree;
        }

        /// <summary>
        /// Rebuilds the tree of account aKey from the BLL (empty when null), keeping the chosen node
        /// while the account stays the same.
        /// </summary>
        public void ToLoadData(DBKey aKey)
        {
            try
            {
                // Keys are compared by ToString. A null or different account resets the choice to
                // the root, so a uuid from the previous account is never re-selected.
                if (aKey == null || mKey == null || aKey.ToString() != mKey.ToString())
                {
                    mSelected = Tuple.Create(EDataType.Account, 0L);
                }
                mKey = aKey;
                // Nodes are marked from this copy. When a marked node becomes selected, the
                // handler finds it equal to mSelected and raises nothing.
                Tuple<EDataType, long> selected = mSelected;
                mTree.Items.Clear();
                if (aKey == null) return;
                ResGetAccList account = AccountManager.GetAccountByID(MyConvert.ToLong(aKey.Key));
                // Uses the key text as the header when no account is found.
                TreeViewItem root = Node(account != null ? account.AccName : aKey.Key, EDataType.Account, 0, selected);
                root.IsExpanded = true;
                mTree.Items.Add(root);

                List<MPlan> plans = BPlan.GetList(aKey);
                // Groups are fetched once for all plans and then filtered per plan.
                List<MGroup> groups = BGroup.GetListByPlan(aKey, plans.Select(p => p.UUID).ToList());
                foreach (MPlan plan in plans)
                {
                    TreeViewItem planNode = Node(plan.Name, EDataType.Plan, plan.UUID, selected);
                    root.Items.Add(planNode);
                    foreach (MGroup group in groups.Where(g => g.PlanUUID == plan.UUID))
                    {
                        planNode.Items.Add(Node(group.Name, EDataType.Group, group.UUID, selected));
                        // With |=, the plan stays expanded once any of its groups matches. For
                        // example, if (Group, 5) is chosen, the plan holding group 5 opens.
                        planNode.IsExpanded |= selected.Item1 == EDataType.Group && selected.Item2 == group.UUID;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private static TreeViewItem Node(string aHeader, EDataType aType, long aUuid, Tuple<EDataType, long> aSelected)
        {
            return new TreeViewItem
            {
                Header = aHeader,
                Tag = Tuple.Create(aType, aUuid),
                IsSelected = aSelected.Item1 == aType && aSelected.Item2 == aUuid
            };
        }

        private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem item = e.NewValue as TreeViewItem;
            if (item == null) return;
            // Node sets this Tag on every item, so the cast holds.
            Tuple<EDataType, long> tag = (Tuple<EDataType, long>)item.Tag;
            if (tag.Equals(mSelected)) return;
            mSelected = tag;
            NodeSelected?.Invoke(tag.Item1, tag.Item2);
        }
    }
}
