/*
 * Adapts the shared BPX field description to Type 16 records by overriding two properties with
 * constants. Any member not overridden here comes from Info_XX_012_BPX_2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16
{
    /// <summary>
    /// Type 16 BPX. It makes the field Mandatory and sets the record type to 16; format and values
    /// come from Info_XX_012_BPX_2011.
    /// </summary>
    public class Info_16_012_BPX_2011 : Info_XX_012_BPX_2011
    {
        /// <summary>
        /// This override sets the condition to Mandatory for Type 16, whatever condition the base
        /// class returns.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// Record type 16 places this description with the other Type 16 classes, such as UDI and
        /// CGA.
        /// </summary>
        public override uint RecordType
        {
            get { return 16; }
        }
    }
}
