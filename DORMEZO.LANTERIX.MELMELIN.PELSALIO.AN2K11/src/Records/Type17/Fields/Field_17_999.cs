/*
 * Type 17 form of the shared field 999 that only changes the display name, set after the shared
 * constructor so it replaces whatever name that constructor gave.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_999 : Field_XX_999
    {
        #region constructors

        public Field_17_999 ()
        {
        }

        public Field_17_999 (Field baseField) : base (baseField)
        {
            Name = "Iris Image Data";
        }

        #endregion
    }
}
