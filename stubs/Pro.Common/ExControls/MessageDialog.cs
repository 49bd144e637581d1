// Stand-in for the maker's Pro.ExControls.Windows.MessageDialog: the editor's message box, shown here with System.Windows.MessageBox.
using System.Windows;

namespace Pro.ExControls.Windows
{
    /// <summary>
    /// Shows a message to the user and returns the button chosen.
    /// </summary>
    public static class MessageDialog
    {
        /// <summary>
        /// Shows aText with an OK button.
        /// </summary>
        public static MessageBoxResult Show(string aText)
        {
            return MessageBox.Show(aText);
        }

        /// <summary>
        /// Shows aText with an OK button, over aOwner.
        /// </summary>
        public static MessageBoxResult Show(Window aOwner, string aText)
        {
            return MessageBox.Show(aOwner, aText);
        }

        /// <summary>
        /// Shows aText under the title aCaption with the buttons aButton.
        /// </summary>
        public static MessageBoxResult Show(string aText, string aCaption, MessageBoxButton aButton)
        {
            return MessageBox.Show(aText, aCaption, aButton);
        }
    }
}
