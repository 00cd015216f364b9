/*
 * Gives a generic tagged field the DFT mnemonic and its description, with an Unknown condition
 * code. No Test override is present, so the field is tested only by what TaggedField does.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98.Fields
{
    public class Field_98_005 : TaggedField
    {
        #region Constructors

        public Field_98_005() { }

        public Field_98_005(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "IA Data Format Type";

            Mnemonic = "DFT";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
