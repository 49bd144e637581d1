// Stand-in for the maker's Pro.ExControls.AttachedProperty.ExLabel: the attached "Quality" (user level) of a label.
using System.Windows;
using System.Windows.Controls;

namespace Pro.ExControls.AttachedProperty
{
    /// <summary>
    /// Attaches a user level to a label, which shows it.
    /// </summary>
    public static class ExLabel
    {
        /// <summary>
        /// The level attached to a label.
        /// </summary>
        public static readonly DependencyProperty QualityProperty =
            DependencyProperty.RegisterAttached("Quality", typeof(int), typeof(ExLabel), new PropertyMetadata(0));

        /// <summary>
        /// Attaches aLevel to aLabel and shows it as the label's content.
        /// </summary>
        public static void SetQuality(Label aLabel, int aLevel)
        {
            aLabel.SetValue(QualityProperty, aLevel);
            aLabel.Content = aLevel;
        }
    }
}
