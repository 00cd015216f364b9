/*
 * Defines the tagged field for the M1 number of minutiae (mnemonic NOM), which sets only its
 * description, mnemonic and an unknown condition code after the base constructor takes baseField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_136 : TaggedField
    {
        #region Constructors

        public Field_09_136()
            : base() { }

        public Field_09_136(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "M1 Number of Minutiae";
            Mnemonic = "NOM";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
