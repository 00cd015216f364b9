/*
 * Adapts Info_XX_999_DATA_2011 to Type 16 records through three overrides that each return a
 * constant. No state is kept, so every read gives the same values.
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
    /// This class sets the condition, description and record type. Character format, field number,
    /// mnemonic and value test come from Info_XX_999_DATA_2011.
    /// </summary>
    public class Info_16_999_DATA_2011 : Info_XX_999_DATA_2011
    {
        /// <summary>
        /// This override sets the condition to Mandatory for Type 16, whatever condition the base
        /// class returns.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Test Data"; }
        }

        /// <summary>
        /// Record type 16 places this description with the other Type 16 field classes, such as
        /// UDI, CGA and BPX.
        /// </summary>
        public override uint RecordType
        {
            get { return 16; }
        }
    }
}
