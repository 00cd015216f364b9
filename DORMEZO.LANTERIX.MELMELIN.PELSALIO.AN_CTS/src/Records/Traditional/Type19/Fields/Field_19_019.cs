/*
 * Attaches the plantar segment position description, mnemonic and an Unknown condition to a parsed
 * TaggedField. No test is overridden, so all checking comes from TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_019 : TaggedField
    {
        public Field_19_019()
            : base()
        {
        }

        public Field_19_019(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Friction Ridge - Plantar Segment Position";
            Mnemonic = "FSP";
            CondCode = eCondition.Unknown;
        }
    }
}
