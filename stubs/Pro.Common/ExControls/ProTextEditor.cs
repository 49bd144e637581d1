// Stand-in for the maker's Pro.ExControls.Controls.ProTextEditor: the maker's text editor control, here the AvalonEdit stand-in's TextEditor.
using ICSharpCode.AvalonEdit;

namespace Pro.ExControls.Controls
{
    /// <summary>
    /// The text editor of the word and IP lists: Text, TextChanged, ShowLineNumbers, Document and TextArea come from <see cref="TextEditor"/>.
    /// </summary>
    public class ProTextEditor : TextEditor
    {
    }
}
