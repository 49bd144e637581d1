// Stand-in for the maker's Pro.ExControls.UserControls.ErrorControl: lists a row's error messages, hidden when there are none.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Pro.ExControls.UserControls
{
    /// <summary>
    /// Lists error messages one per line; collapsed while the list is empty.
    /// </summary>
    public class ErrorControl : UserControl
    {
        private readonly ItemsControl mErrors = new ItemsControl { Foreground = Brushes.Red };
        private List<string> mErrorSource;

        /// <summary>
        /// Creates the control, collapsed until errors are given.
        /// </summary>
        public ErrorControl()
        {
            Content = mErrors;
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The messages to show.
        /// </summary>
        public List<string> ErrorSource
        {
            get { return mErrorSource; }
            set
            {
                mErrorSource = value;
                mErrors.ItemsSource = value;
                Visibility = value != null && value.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
