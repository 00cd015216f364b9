/*
 * Attaches the M1 additional delta angles description, mnemonic and an Unknown condition to a
 * parsed TaggedField. No test is overridden, so all checking comes from TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_141 : TaggedField
    {
        public Field_09_141()
            : base()
        {
        }

        public Field_09_141(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "M1 Additional Delta Angles";
            Mnemonic = "ADA";
            CondCode = eCondition.Unknown;
        }
    }
}
