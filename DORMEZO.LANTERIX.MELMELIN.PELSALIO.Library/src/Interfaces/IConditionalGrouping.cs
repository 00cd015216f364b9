/*
 * A condition that also holds nested condition groups and granular conditions, each of which is
 * itself an IConditional.
 */
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces
{
    public interface IConditionalGrouping : IConditional
    {
        #region Properties

        List<IConditional> ConditionGroups { get; }
        List<IConditional> GranularConditions { get; }
        #endregion
    }
}
