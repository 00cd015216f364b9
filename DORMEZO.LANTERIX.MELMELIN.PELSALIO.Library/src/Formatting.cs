/*
 * Exposes two fixed separator lines and a tab character as static read-only properties; each
 * getter returns the same literal on every call and keeps no state.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    public static class Formatting
    {
        public static string HardBreak
        {
            get
            {
                return "=========================================";
            }
        }
        /// <summary>
        /// A lighter counterpart to HardBreak, drawn with hyphens instead of equals signs.
        /// </summary>
        public static string SoftBreak
        {
            get
            {
                return "-----------------------------------------";
            }
        }

        public static string Tab
        {
            get
            {
                return "\t";
            }
        }
    }
}
