// Stand-in for the maker's Pro.ExControls.AttachedProperty.ExLabel: the "Quality" (user level) of a label.
using System.Windows.Controls;

namespace Pro.ExControls.AttachedProperty
{
    /// <summary>
    /// Shows a user level on a label.
    /// </summary>
    public static class ExLabel
    {
        /// <summary>
        /// Shows aLevel as aLabel's content.
        /// </summary>
        public static void SetQuality(Label aLabel, int aLevel)
        {
            aLabel.Content = aLevel;
        }
    }
}
