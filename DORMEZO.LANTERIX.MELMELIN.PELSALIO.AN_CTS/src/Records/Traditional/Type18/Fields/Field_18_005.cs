/*
 * Sets only the description, mnemonic and an Unknown condition for this record type 18 field; with
 * no ProperShape or Test override, shape and testing are inherited from TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_005 : TaggedField
    {
        #region Objects / IDisposable / Cloneable

        public Field_18_005()
        {
        }

        public Field_18_005(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Number of Analyses Flag";
            Mnemonic = "NAL";
            CondCode = eCondition.Unknown;
        }

        #endregion
    }
}
