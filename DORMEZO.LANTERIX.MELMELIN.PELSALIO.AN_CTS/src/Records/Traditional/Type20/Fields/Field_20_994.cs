/*
 * Gives a generic tagged field the EFR mnemonic and its description, with an Unknown condition
 * code. No Test override is present, so the field is tested only by what TaggedField does.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    public class Field_20_994 : TaggedField
    {
        #region Constructors

        public Field_20_994() { }

        public Field_20_994(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "External File Reference";

            Mnemonic = "EFR";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
