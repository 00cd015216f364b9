/*
 * Gives a generic tagged field the CBI mnemonic and its description, with an Unknown condition
 * code. No Test override is present, so the field is tested only by what TaggedField does.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_126 : TaggedField
    {
        #region Constructors

        public Field_09_126() { }

        public Field_09_126(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 CBEFF Information";

            Mnemonic = "CBI";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
