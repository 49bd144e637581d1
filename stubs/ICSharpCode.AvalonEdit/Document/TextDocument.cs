// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Document.TextDocument: the text of an editor and its lines.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>
    /// The text of an editor, split into lines at "\r\n", "\n" and "\r".
    /// </summary>
    public class TextDocument
    {
        private string mText = "";
        private IList<DocumentLine> mLines = new List<DocumentLine> { new DocumentLine(0, 0) }.AsReadOnly();

        /// <summary>
        /// The whole text; setting it splits it into lines again.
        /// </summary>
        public string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? "";
                mLines = SplitLines(mText);
            }
        }

        /// <summary>
        /// The lines of the text, first to last; a text that ends with a line break ends with an empty line.
        /// </summary>
        public IList<DocumentLine> Lines
        {
            get { return mLines; }
        }

        /// <summary>
        /// The aLength characters of the text that start at aOffset.
        /// </summary>
        public string GetText(int aOffset, int aLength)
        {
            return mText.Substring(aOffset, aLength);
        }

        private static IList<DocumentLine> SplitLines(string aText)
        {
            List<DocumentLine> tLines = new List<DocumentLine>();
            int tStart = 0;
            int i = 0;
            while (i < aText.Length)
            {
                char c = aText[i];
                if (c != '\r' && c != '\n')
                {
                    i++;
                    continue;
                }
                tLines.Add(new DocumentLine(tStart, i - tStart));
                i += (c == '\r' && i + 1 < aText.Length && aText[i + 1] == '\n') ? 2 : 1;
                tStart = i;
            }
            tLines.Add(new DocumentLine(tStart, aText.Length - tStart));
            return tLines.AsReadOnly();
        }
    }
}
