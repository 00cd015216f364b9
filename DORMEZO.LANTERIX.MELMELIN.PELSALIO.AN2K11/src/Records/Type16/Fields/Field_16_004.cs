/*
 * Type 16 form of the shared field 004: the base-field constructor only forwards to Field_XX_004,
 * so naming, condition and checks are all the shared ones.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_004 : Field_XX_004
    {
        #region constructors

        public Field_16_004 ()
        {
        }

        public Field_16_004 (Field baseField) : base (baseField)
        {
        }

        #endregion
    }
}
