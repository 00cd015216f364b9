/*
 * Wraps a parsed tagged field as a type-18 field and sets only its description, mnemonic and
 * unknown condition code; shape and tests fall to the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_009 : TaggedField
    {
        public Field_18_009()
            : base()
        { }

        public Field_18_009(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Pedigree Information";
            this.Mnemonic = "PED";
            this.CondCode = eCondition.Unknown;
        }
    }
}
