/*
 * Adapts the shared BPX description to record type 13. It overrides only the condition, made
 * Mandatory, and the record type, and everything else is inherited from Info_XX_012_BPX_2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2011 - BPX
    /// </summary>
    public class Info_13_012_BPX_2011 : Info_XX_012_BPX_2011
    {
        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // This override replaces whatever condition the base class returns.
                return eCondition.Mandatory;
            }
        }

        public override uint RecordType
        {
            get { return 13; }
        }
    }
}
