/*
 * Holds the input of a text search: the SearchIsAccurate flag and the search terms, both as a list
 * and as one string. Each raises PropertyChanged when it is replaced, so bound views refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Editor.Domain.Common.Filter
{
    public class MTextSearch : INotifyPropertyChanged
    {
        private bool _isAccurate;
        private List<string> _searchText;
        private string _searchTextString;

        public MTextSearch()
        {
            // Starting with an empty list keeps SearchText non-null on a new instance, while
            // SearchTextString stays null.
            _searchText = new List<string>();
        }

        public bool SearchIsAccurate
        {
            get { return _isAccurate; }
            set { _isAccurate = value; NotifyPropertyChanged("SearchIsAccurate"); }
        }

        /// <summary>
        /// Nothing keeps this list in step with SearchTextString, so each has to be set on its own.
        /// </summary>
        public List<string> SearchText
        {
            get { return _searchText; }
            set { _searchText = value; NotifyPropertyChanged("SearchText"); }
        }

        public string SearchTextString
        {
            get { return _searchTextString; }
            set { _searchTextString = value; NotifyPropertyChanged("SearchTextString"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

    }
}
