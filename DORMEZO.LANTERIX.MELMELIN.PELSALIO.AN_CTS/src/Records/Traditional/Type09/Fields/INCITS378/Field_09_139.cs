/*
 * Gives a parsed tagged field its description and mnemonic, with an unknown condition. Test is not
 * overridden, so only the base checks run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_139 : TaggedField
    {
        public Field_09_139()
        {
        }

        public Field_09_139(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 Core Information";
            Mnemonic = "CIN";
            CondCode = eCondition.Unknown;
        }
    }
}
