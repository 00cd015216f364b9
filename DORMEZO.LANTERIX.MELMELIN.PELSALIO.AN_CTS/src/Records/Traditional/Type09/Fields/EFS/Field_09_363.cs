/*
 * Attaches the relative rotation of corresponding print description, mnemonic and an Unknown
 * condition to a parsed TaggedField. No test is overridden, so all checking comes from
 * TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_363 : TaggedField
    {
        public Field_09_363()
            : base()
        {
        }

        public Field_09_363(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Relative Rotation of Corresponding Print";
            Mnemonic = "RRC";
            CondCode = eCondition.Unknown;
        }
    }
}
