using System.Windows;
using System.Windows.Media;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers
{
    public static class VisualTreeHelpers
    {
        /// <summary>The nearest visual ancestor of type <typeparamref name="T"/> (the element itself included).</summary>
        public static T? FindParent<T>(DependencyObject? child) where T : DependencyObject
        {
            while (child != null && child is not T)
            {
                child = VisualTreeHelper.GetParent(child);
            }
            return child as T;
        }
    }
}
