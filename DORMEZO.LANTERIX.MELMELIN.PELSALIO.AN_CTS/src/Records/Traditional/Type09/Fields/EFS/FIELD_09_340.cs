/*
 * Gives a tagged field the description "DOTS", mnemonic "DOT" and condition Unknown; it overrides
 * neither ProperShape nor Test, so validation is whatever TaggedField provides.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_340 : TaggedField
    {
        public Field_09_340()
        {
        }

        public Field_09_340(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "DOTS";
            Mnemonic = "DOT";
            CondCode = eCondition.Unknown;
        }
    }
}
