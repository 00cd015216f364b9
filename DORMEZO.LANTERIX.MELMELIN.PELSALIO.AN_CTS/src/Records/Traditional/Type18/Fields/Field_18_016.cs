/*
 * Sets only the description, mnemonic and an Unknown condition for this record type 18 STR field;
 * with no ProperShape or Test override, shape and testing are inherited from TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_016 : TaggedField
    {
        #region Objects / IDisposable / Cloneable

        public Field_18_016()
        {
        }

        public Field_18_016(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Autosomal STR, X-STR and Y-STR";
            Mnemonic = "STR";
            CondCode = eCondition.Unknown;
        }

        #endregion
    }
}
