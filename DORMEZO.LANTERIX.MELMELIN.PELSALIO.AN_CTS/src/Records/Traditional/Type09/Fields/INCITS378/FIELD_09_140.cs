/*
 * Labels a tagged field "M1 Delta Information" with mnemonic "DIN" and condition Unknown; it
 * overrides no checks, so only TaggedField's inherited behavior applies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_140 : TaggedField
    {
        public Field_09_140()
        {
        }

        public Field_09_140(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 Delta Information";
            Mnemonic = "DIN";
            CondCode = eCondition.Unknown;
        }
    }
}
