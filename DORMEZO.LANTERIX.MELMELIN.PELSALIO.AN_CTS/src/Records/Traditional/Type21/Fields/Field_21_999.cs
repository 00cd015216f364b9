/*
 * Places the shared field 999 under Type-21 and sets its description to "Associated Context Data".
 * Everything else, including the mnemonic, the condition and the tests, comes from Field_XX_999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21.Fields
{
    public class Field_21_999 : Field_XX_999
    {
        #region Constructors

        public Field_21_999() { }

        public Field_21_999(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Associated Context Data";
        }

        #endregion Constructors
    }
}
