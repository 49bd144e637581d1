namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// Idea (creative) row as the screens use it, following MPlan : JW_Plan.
    /// </summary>
    public class MIdea : JW_Idea
    {
    }
}
