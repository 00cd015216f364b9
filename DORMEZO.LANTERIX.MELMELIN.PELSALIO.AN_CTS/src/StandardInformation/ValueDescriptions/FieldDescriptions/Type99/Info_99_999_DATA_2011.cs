/*
 * Takes the data field rules from Info_XX_999_DATA_2011 and fixes them for record 99: mandatory,
 * with the content description "Biometric Data Block".
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type99
{
    public class Info_99_999_DATA_2011 : Info_XX_999_DATA_2011
    {
        public override eCondition CondCode
        {
            // Mandatory here; this override replaces whatever condition the base class gives.
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Biometric Data Block"; }
        }

        public override uint RecordType
        {
            get { return 99; }
        }
    }
}
