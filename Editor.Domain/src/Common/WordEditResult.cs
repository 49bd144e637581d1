/*
 * Outcome of one word edit; NewValue starts empty and Result false.
 */
namespace Editor.Domain.Common
{
    public class WordEditResult
    {
        public string NewValue = "";

        public bool Result;
    }
}
