// Stand-in for the maker's Pro.ExControls.Windows.PopupWindow: the base window of the editor's dialogs, with their log.
using System.Windows;
using log4net;

namespace Pro.ExControls.Windows
{
    /// <summary>
    /// Base window of the editor's dialogs.
    /// </summary>
    public class PopupWindow : Window
    {
        /// <summary>
        /// The dialog's log, written through log4net under the dialog's type name.
        /// </summary>
        protected ILog EventLog { get; }

        /// <summary>
        /// Creates the window and its log.
        /// </summary>
        public PopupWindow()
        {
            EventLog = LogManager.GetLogger(GetType());
        }
    }
}
