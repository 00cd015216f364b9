/*
 * Labels a tagged field "Electropherogram Ladder" with mnemonic "EPL" and condition Unknown; it
 * defines no checks of its own beyond those TaggedField provides.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_023 : TaggedField
    {
        public Field_18_023()
        {
        }

        public Field_18_023(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Electropherogram Ladder";
            Mnemonic = "EPL";
            CondCode = eCondition.Unknown;
        }
    }
}
