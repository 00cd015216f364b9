/*
 * Attaches the owner or developer description, mnemonic and an Unknown condition to a parsed
 * TaggedField. No test is overridden, so all checking comes from TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.OtherFeatureSets
{
    public class Field_09_176 : TaggedField
    {
        public Field_09_176()
            : base()
        {
        }

        public Field_09_176(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Owner or Developer";
            Mnemonic = "OOD";
            CondCode = eCondition.Unknown;
        }
    }
}
