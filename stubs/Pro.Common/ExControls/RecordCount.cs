// Stand-in for the maker's Pro.ExControls.UserControls.RecordCount: shows the count entered beside its limit text.
using System.Windows.Controls;

namespace Pro.ExControls.UserControls
{
    /// <summary>
    /// Shows "selected / limit": the count entered so far, then the limit text.
    /// </summary>
    public class RecordCount : UserControl
    {
        private readonly TextBlock mSelectedCount = new TextBlock();
        private readonly TextBlock mRecordCount = new TextBlock();

        /// <summary>
        /// Lays out both texts on one line.
        /// </summary>
        public RecordCount()
        {
            StackPanel tPanel = new StackPanel { Orientation = Orientation.Horizontal };
            tPanel.Children.Add(mSelectedCount);
            tPanel.Children.Add(new TextBlock { Text = " / " });
            tPanel.Children.Add(mRecordCount);
            Content = tPanel;
        }

        /// <summary>
        /// The limit text.
        /// </summary>
        public string RecordCountTextStr
        {
            get { return mRecordCount.Text; }
            set { mRecordCount.Text = value; }
        }

        /// <summary>
        /// The count entered so far.
        /// </summary>
        public string SelectedCountTextStr
        {
            get { return mSelectedCount.Text; }
            set { mSelectedCount.Text = value; }
        }
    }
}
