/*
 * Copies a parsed tagged field into a type-16 field and sets only its description, mnemonic and
 * unknown condition code; shape checks and tests come from the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    public class Field_16_010 : TaggedField
    {
        public Field_16_010()
            : base()
        { }

        public Field_16_010(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Transmitted Vertical Pixel Scale";
            this.Mnemonic = "TVPS";
            this.CondCode = eCondition.Unknown;
        }
    }
}
