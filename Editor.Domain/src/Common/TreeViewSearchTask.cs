/*
 * Holds one tree-view search request: key, sort type, selected indices, a DBKey callback, and
 * criteria keyed by TreeViewSearchType.
 */
using Editor.Domain.CommEnum;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;


namespace Editor.Domain.Common
{
    public class TreeViewSearchTask
    {
        public long Tag;

        public  List<long> SelectIndex { get; set; }

        public DBKey Key { get; set; }

        public TreeViewSearchSortType SortType { get; set; }

        public Action<DBKey> LoadCallback { get; set; }

        public ConcurrentDictionary<TreeViewSearchType, Object> Search;

        public TreeViewSearchTask() {
            // Search is created here so callers can add criteria without a null check.
            Search = new ConcurrentDictionary<TreeViewSearchType, Object>();
        }
    }
}
