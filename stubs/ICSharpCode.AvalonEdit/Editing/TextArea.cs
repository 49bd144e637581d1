// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Editing.TextArea: here a plain TextBox that keeps its TextDocument in step.
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Editing
{
    /// <summary>
    /// The editing area of a <see cref="TextEditor"/>: a multi-line TextBox whose text is copied into <see cref="Document"/> on every change.
    /// </summary>
    public class TextArea : TextBox
    {
        /// <summary>
        /// Creates a multi-line area with an empty document.
        /// </summary>
        public TextArea()
        {
            AcceptsReturn = true;
            AcceptsTab = true;
            BorderThickness = new System.Windows.Thickness(0);
            Document = new TextDocument();
        }

        /// <summary>
        /// The document that holds the area's text and lines.
        /// </summary>
        public TextDocument Document { get; }

        /// <summary>
        /// Copies the new text into the document before the TextChanged handlers run.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            Document.Text = Text;
            base.OnTextChanged(e);
        }
    }
}
