/*
 * Outcome of one URL edit; NewValue starts empty and Result false.
 */
namespace Editor.Domain.Common
{
    public class URLEditResult
    {
        public string NewValue = "";

        public bool Result;
    }
}
