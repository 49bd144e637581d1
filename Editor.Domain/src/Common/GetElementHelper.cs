/*
 * Finds the nearest WPF element of a given type at or above a starting element in the visual tree,
 * or starting from the element under the mouse.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Editor.Domain.Common
{
    public class GetElementHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T FindVisualParent<T>(UIElement element)
            where T : UIElement
        {
            var parent = element;
            while (parent != null)
            {
                var correctlyTyped = parent as T;
                if (correctlyTyped != null)
                {
                    return correctlyTyped;
                }

                // Returns the start element itself if it already matches. The walk stops with null
                // when an ancestor is not a UIElement or the root is reached.
                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }

            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T GetElementUnderMouse<T>()
            where T : UIElement
        {
            // A null DirectlyOver, or one that is not a UIElement, yields null.
            return GetElementHelper.FindVisualParent<T>(Mouse.DirectlyOver as UIElement);
        }
    }
}
