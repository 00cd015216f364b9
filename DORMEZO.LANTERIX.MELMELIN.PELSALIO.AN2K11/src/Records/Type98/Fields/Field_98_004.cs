/*
 * Gives record type 98 its field 004 by inheriting all behaviour from Field_XX_004 and passing the
 * given Field to its constructor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields
{
    public class Field_98_004 : Field_XX_004
    {

        #region Constructors
        public Field_98_004() { }
        public Field_98_004(Field baseField) : base(baseField) { }
        #endregion

    }
}
