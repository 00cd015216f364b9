/*
 * Type 13 form of the shared field 995 definition; the constructors add nothing, so everything,
 * including tests, is inherited from Field_XX_995.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_995 : Field_XX_995
    {
        #region constructors

        public Field_13_995 ()
        {
        }

        public Field_13_995 (Field baseField) : base (baseField)
        {
        }

        #endregion
    }
}
