/*
 * Marks the minutia format field as mandatory and gives it its description and mnemonic when built
 * from a parsed TaggedField. Its validation is left to TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_004 : TaggedField
    {
        public Field_09_004()
            : base()
        {
        }

        public Field_09_004(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Minutia Format";
            Mnemonic = "FMT";
            CondCode = eCondition.Mandatory;
        }
    }
}
