/*
 * Computes the ratio of a count to a total and formats it as a percent string, or returns
 * "Unknown" when no ratio can be computed.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics
{
    public static class Percent
    {
        public static string GetFormattedPercent(int num, uint tot, uint precision = 2)
        {
            double pct;
            if (!GetPercent(num, tot, out pct))
            {
                return @"Unknown";
            }
            
            // Builds a format such as {0:P2}, and P scales by 100, so num 1 and tot 8 give about
            // 12.50 %.
            var pctStr = ("{0:P" + precision + "}");
            return string.Format(pctStr, pct);
        }

        public static bool GetPercent(int num, uint tot, out double percent)
        {
            percent = 0;
            // A zero total would divide by zero and a negative count is refused, so percent stays
            // 0.
            if (tot == 0 || num < 0)
            {
                return false;
            }
            
            percent = ((double)num / tot);
            return true;
        }
    }
}
