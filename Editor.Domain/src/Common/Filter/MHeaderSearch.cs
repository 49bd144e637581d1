/*
 * Represents a named header search with its search items, an integer search type and a Uuid. It
 * raises PropertyChanged when Name, SearchItems or Uuid is set, so bound views refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Editor.Domain.Common.Filter
{
    public class MHeaderSearch : INotifyPropertyChanged
    {
        private string _Name;
        private List<MHeaderSearchItem> _SearchItems;
        private int _SearchType;
        private string _uuid;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; NotifyPropertyChanged("Name"); }
        }

        /// <summary>
        /// Only assigning a whole new list notifies; adding items to or removing them from the
        /// existing list raises no event.
        /// </summary>
        public List<MHeaderSearchItem> SearchItems
        {
            get
            {
                return _SearchItems;
            }
            set
            {
                _SearchItems = value;
                NotifyPropertyChanged("SearchItems");
            }
        }

        /// <summary>
        /// Setting this raises no change notification.
        /// </summary>
        public int SearchType
        {
            get { return _SearchType; }
            set { _SearchType = value; }
        }

        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; NotifyPropertyChanged("Uuid"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks for subscribers first, because invoking a null event delegate would throw a
        /// NullReferenceException.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
