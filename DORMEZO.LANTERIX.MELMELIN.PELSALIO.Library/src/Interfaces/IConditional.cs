/*
 * Contract for a condition that exposes whether it passed, a pass description and its result lines
 * as strings.
 */
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces
{
    public interface IConditional
    {
        #region Properties

        List<string> ListResults { get; }
        string PassDescription { get; }
        bool Status { get; }
        #endregion
    }
}
