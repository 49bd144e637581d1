// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Document.DocumentLine: one line of a TextDocument.
namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>
    /// A line of a <see cref="TextDocument"/>: where it starts and how long it is, without its line break.
    /// </summary>
    public class DocumentLine
    {
        /// <summary>
        /// Creates the line that starts at aOffset and holds aLength characters.
        /// </summary>
        internal DocumentLine(int aOffset, int aLength)
        {
            Offset = aOffset;
            Length = aLength;
        }

        /// <summary>
        /// Offset of the line's first character in the document.
        /// </summary>
        public int Offset { get; }

        /// <summary>
        /// Number of characters of the line, the line break excluded.
        /// </summary>
        public int Length { get; }
    }
}
