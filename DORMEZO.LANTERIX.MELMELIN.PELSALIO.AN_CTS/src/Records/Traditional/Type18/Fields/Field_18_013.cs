/*
 * Attaches the sample collection date description, mnemonic and an Unknown condition to a parsed
 * TaggedField. No test is overridden, so all checking comes from TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_013 : TaggedField
    {
        public Field_18_013()
            : base()
        {
        }

        public Field_18_013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Sample Collection Date";
            Mnemonic = "SCD";
            CondCode = eCondition.Unknown;
        }
    }
}
