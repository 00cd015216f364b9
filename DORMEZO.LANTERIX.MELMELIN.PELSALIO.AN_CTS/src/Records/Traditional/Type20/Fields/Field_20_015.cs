/*
 * Gives a generic tagged field the SFT mnemonic and its description, with an Unknown condition
 * code. No Test override is present, so the field is tested only by what TaggedField does.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    public class Field_20_015 : TaggedField
    {
        #region Constructors

        public Field_20_015() { }

        public Field_20_015(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Source Representation Format";

            Mnemonic = "SFT";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
