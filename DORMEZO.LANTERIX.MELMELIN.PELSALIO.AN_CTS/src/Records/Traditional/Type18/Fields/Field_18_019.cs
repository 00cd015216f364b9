/*
 * Gives a generic tagged field the EPD mnemonic and its description, with an Unknown condition
 * code. No Test override is present, so the field is tested only by what TaggedField does.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_019 : TaggedField
    {
        #region Constructors

        public Field_18_019() { }

        public Field_18_019(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Electropherogram Description";

            Mnemonic = "EPD";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
