/*
 * Labels a tagged field "Amputated or Bandaged" with mnemonic "AMP" and condition Unknown; no
 * shape or content checks are added beyond TaggedField's.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_018 : TaggedField
    {
        public Field_19_018()
        {
        }

        public Field_19_018(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Amputated or Bandaged";
            Mnemonic = "AMP";
            CondCode = eCondition.Unknown;
        }
    }
}
