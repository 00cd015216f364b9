using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Messages;
using System.Windows.Media;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers
{
    /// <summary>
    /// Provides color utilities for validation result types.
    /// </summary>
    public static class ResultColorHelper
    {
        /// <summary>
        /// Gets the background color for the specified result type using semi-transparent overlays.
        /// </summary>
        public static Color GetBackgroundColor(eResult result)
        {
            // Alpha 80 of 255 makes the overlay roughly 31% opaque, so the text under it stays
            // readable.
            return result switch
            {
                eResult.Warning => Color.FromArgb(80, 255, 165, 0),
                eResult.Error or eResult.Critical => Color.FromArgb(80, 255, 0, 0),
                _ => Colors.Transparent
            };
        }

        /// <summary>
        /// Gets the background color for the specified overall result type.
        /// </summary>
        public static Color GetBackgroundColor(eOverallResult result)
        {
            // Error and Warning use the same colours as the eResult overload, so both kinds of
            // result look alike.
            return result switch
            {
                eOverallResult.Fail => Color.FromArgb(80, 255, 0, 0),
                eOverallResult.Warning => Color.FromArgb(80, 255, 165, 0),
                _ => Colors.Transparent
            };
        }

        /// <summary>
        /// Gets the background color from a result keyword.
        /// </summary>
        /// <param name="keyword">The result keyword (FAIL, CRITICAL, ERROR, WARNING).</param>
        public static Color GetBackgroundColorFromKeyword(string keyword)
        {
            // Matching is case-insensitive only if the ResultKeywords constants are upper case.
            // FAIL maps to the same colour as CRITICAL. A null keyword throws.
            return keyword.ToUpperInvariant() switch
            {
                ResultKeywords.Fail or ResultKeywords.Critical => GetBackgroundColor(eResult.Critical),
                ResultKeywords.Error => GetBackgroundColor(eResult.Error),
                ResultKeywords.Warning => GetBackgroundColor(eResult.Warning),
                _ => Colors.Transparent
            };
        }

        /// <summary>
        /// Gets the foreground brush for the specified result type.
        /// </summary>
        public static Brush GetForegroundBrush(eResult result)
        {
            // A new brush is created on every call; the default case returns the shared black
            // brush.
            return result switch
            {
                eResult.Warning => new SolidColorBrush(Color.FromRgb(184, 134, 11)),
                eResult.Error or eResult.Critical => new SolidColorBrush(Color.FromRgb(139, 0, 0)),
                _ => Brushes.Black
            };
        }

        /// <summary>
        /// Gets the foreground brush for the specified overall result type.
        /// </summary>
        public static Brush GetForegroundBrush(eOverallResult result)
        {
            // These use the same dark red and dark goldenrod as the eResult overload.
            return result switch
            {
                eOverallResult.Fail => new SolidColorBrush(Color.FromRgb(139, 0, 0)),
                eOverallResult.Warning => new SolidColorBrush(Color.FromRgb(184, 134, 11)),
                _ => Brushes.Black
            };
        }

        /// <summary>
        /// Gets the foreground brush from a result keyword.
        /// </summary>
        /// <param name="keyword">The result keyword (FAIL, CRITICAL, ERROR, WARNING).</param>
        public static Brush GetForegroundBrushFromKeyword(string keyword)
        {
            // FAIL and CRITICAL both give the error brush; keywords that do not match fall back to
            // black. A null keyword throws.
            return keyword.ToUpperInvariant() switch
            {
                ResultKeywords.Fail or ResultKeywords.Critical => GetForegroundBrush(eResult.Critical),
                ResultKeywords.Error => GetForegroundBrush(eResult.Error),
                ResultKeywords.Warning => GetForegroundBrush(eResult.Warning),
                _ => Brushes.Black
            };
        }
    }
}
