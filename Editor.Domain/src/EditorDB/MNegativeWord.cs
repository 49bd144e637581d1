/*
 * Domain model for negative words that adds nothing to JW_NegativeWord.
 */
namespace Editor.Domain.EditorDB
{
    public class MNegativeWord : JW_NegativeWord
    {
        public MNegativeWord()
        {
            
        }
    }
}
