using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Options that specify how conformance testing will occur.  For example,
    /// exluding critical test levels that can not be performed for a variety of 
    /// reasons.
    /// </summary>
    public class ConformanceTestingOptions
    {
        /// <summary>
        /// Created empty in the constructor, so no level is excluded until a caller adds one.
        /// </summary>
        protected List<eLevel> ExcludeTestLevels { get; set; }

        public ConformanceTestingOptions()
        {
            ExcludeTestLevels = new List<eLevel>();
        }

        /// <summary>
        /// Sets a test level to be excluded from the conformance testing harness.  Tests of this
        /// level will not be performed.
        /// </summary>
        /// <param name="level"></param>
        public void ExcludeTestLevel(eLevel level)
        {
            // Adding a level twice is ignored, so the list never holds duplicates and one
            // IncludeTestLevel call fully restores it.
            if (ExcludeTestLevels.Contains(level))
                return;

            ExcludeTestLevels.Add(level);
        }

        /// <summary>
        /// Restores a previously excluded test level back to active state.
        /// </summary>
        /// <param name="level"></param>
        public void IncludeTestLevel(eLevel level)
        {
            // Including a level that was never excluded is a no-op.
            if (!ExcludeTestLevels.Contains(level))
                return;

            ExcludeTestLevels.Remove(level);
        }

        /// <summary>
        /// If returns true, then the given level should NOT be included in the levels
        /// tested.  Otherwise, the level needs to be tested.
        /// </summary>
        /// <param name="level"></param>
        public bool ShouldExcludeTestLevel(eLevel level)
        {
            // Callers must check this before running tests; the options only record exclusions and
            // do not skip anything themselves.
            return ExcludeTestLevels.Contains(level);
        }
    }
}
