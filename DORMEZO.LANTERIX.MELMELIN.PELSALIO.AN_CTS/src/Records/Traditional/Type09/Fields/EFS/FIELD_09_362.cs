/*
 * Labels a tagged field "Examiner Comparison Determination" with mnemonic "ECD" and condition
 * Unknown; no shape or content checks are defined, so TaggedField's own behavior governs it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_362 : TaggedField
    {
        public Field_09_362()
        {
        }

        public Field_09_362(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Examiner Comparison Determination";
            Mnemonic = "ECD";
            CondCode = eCondition.Unknown;
        }
    }
}
