/*
 * Turns a parsed tagged field into a type-9 field by setting its description, mnemonic and unknown
 * condition code; it overrides nothing else, so base-class shape and tests apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_127 : TaggedField
    {
        public Field_09_127()
            : base()
        { }

        public Field_09_127(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "M1 Capture Equipment ID";
            this.Mnemonic = "CEI";
            this.CondCode = eCondition.Unknown;
        }
    }
}
