/*
 * Gives a parsed tagged field its description and mnemonic, with an unknown condition. It adds no
 * checks, so the inherited Test does all validation.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_317 : TaggedField
    {
        public Field_09_317()
        {
        }

        public Field_09_317(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Possible Growth or Shrinkage";
            Mnemonic = "PGS";
            CondCode = eCondition.Unknown;
        }
    }
}
