/*
 * Copies a parsed tagged field into a type-9 field and sets only its description, mnemonic and
 * unknown condition code, leaving shape checks and tests to the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_138 : TaggedField
    {
        public Field_09_138()
            : base()
        { }

        public Field_09_138(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "M1 Ridge Count Information";
            this.Mnemonic = "RCI";
            this.CondCode = eCondition.Unknown;
        }
    }
}
