/*
 * RegionItem is a flat serializable record of an area's name, level, code and parent code.
 * RegionEditModel is a tree node with a parent link, a child list and a check state that can also
 * be null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;

namespace Editor.Domain.Common
{
    /// <summary>
    /// 放置PC地区信息的实体类
    /// </summary>
    [Serializable]
    public class RegionItem
    {
        public string areaname { get; set; }

        public long arealevel { get; set; }

        public long areacode { get; set; }

        /// <summary>
        /// Refers to another item's areacode by value only; nothing here resolves it to an object.
        /// </summary>
        public long parentareacode { get; set; }
    }


    public class RegionEditModel
    {
        private string _Areaname;
        private long _Areacode;
        /// <summary>
        /// Parent and Child are set independently, so keeping the two links consistent is up to the
        /// caller.
        /// </summary>
        private RegionEditModel _Parent;
        /// <summary>
        /// Starts as null, not an empty list, so it must be assigned before children are added.
        /// </summary>
        private List<RegionEditModel> _Child;
        /// <summary>
        /// Nullable so a node can hold a third, undecided state; this class itself only sets false.
        /// </summary>
        private bool? _IsChecked;

        public RegionEditModel()
        {
            this._IsChecked = false;//默认不选中
        }

        public string Areaname
        {
            get { return _Areaname; }
            set { _Areaname = value; }
        }

        public long Areacode
        {
            get { return _Areacode; }
            set { _Areacode = value; }
        }

        public List<RegionEditModel> Child
        {
            get { return _Child; }
            set { _Child = value; }
        }

        public RegionEditModel Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public bool? IsChecked
        {
            get { return _IsChecked; }
            set { _IsChecked = value; }
        }

    }



}
