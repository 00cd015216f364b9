/*
 * Type 10 version of the shared field 007 definition: both constructors only pass through, so
 * names, condition and tests all come from Field_XX_007.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_007 : Field_XX_007
    {
        #region constructors

        public Field_10_007 ()
        {
        }

        public Field_10_007 (Field baseField) : base (baseField)
        {
        }

        #endregion
    }
}
