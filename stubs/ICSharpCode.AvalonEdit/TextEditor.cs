// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.TextEditor: a multi-line text box with an optional line-number margin.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit
{
    /// <summary>
    /// A text editor: its <see cref="TextArea"/> holds the text, a margin on the left numbers the lines.
    /// </summary>
    public class TextEditor : UserControl
    {
        private readonly TextBlock mLineNumbers = new TextBlock { Foreground = Brushes.Gray, TextAlignment = TextAlignment.Right, Margin = new Thickness(0, 1, 4, 0) };

        /// <summary>
        /// Builds the margin and the area side by side in one scroll viewer.
        /// </summary>
        public TextEditor()
        {
            TextArea = new TextArea();
            TextArea.TextChanged += TextArea_TextChanged;
            mLineNumbers.FontFamily = TextArea.FontFamily;
            mLineNumbers.FontSize = TextArea.FontSize;
            mLineNumbers.Visibility = Visibility.Collapsed;
            DockPanel tPanel = new DockPanel();
            DockPanel.SetDock(mLineNumbers, Dock.Left);
            tPanel.Children.Add(mLineNumbers);
            tPanel.Children.Add(TextArea);
            Content = new ScrollViewer { Content = tPanel, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            RefreshLineNumbers();
        }

        /// <summary>
        /// Raised after the text changed, the document already holding the new text.
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// The editing area.
        /// </summary>
        public TextArea TextArea { get; }

        /// <summary>
        /// The document of the editing area.
        /// </summary>
        public TextDocument Document
        {
            get { return TextArea.Document; }
        }

        /// <summary>
        /// The editor's text.
        /// </summary>
        public string Text
        {
            get { return TextArea.Text; }
            set { TextArea.Text = value; }
        }

        /// <summary>
        /// Whether the line-number margin is shown.
        /// </summary>
        public bool ShowLineNumbers
        {
            get { return mLineNumbers.Visibility == Visibility.Visible; }
            set { mLineNumbers.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        private void TextArea_TextChanged(object sender, TextChangedEventArgs e)
        {
            RefreshLineNumbers();
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RefreshLineNumbers()
        {
            mLineNumbers.Text = string.Join("\n", Enumerable.Range(1, Document.Lines.Count));
        }
    }
}
