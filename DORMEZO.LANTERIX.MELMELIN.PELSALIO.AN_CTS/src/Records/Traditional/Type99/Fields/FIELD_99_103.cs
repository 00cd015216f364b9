/*
 * Labels a tagged field "BDB Format Owner" with mnemonic "BFO" and condition Unknown; with no
 * overrides, validation is left to TaggedField's own behavior.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
    public class Field_99_103 : TaggedField
    {
        public Field_99_103()
        {
        }

        public Field_99_103(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "BDB Format Owner";
            Mnemonic = "BFO";
            CondCode = eCondition.Unknown;
        }
    }
}
