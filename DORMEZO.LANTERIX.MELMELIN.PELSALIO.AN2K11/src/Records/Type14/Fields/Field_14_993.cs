/*
 * Gives record type 14 its field 993 by inheriting all behaviour from Field_XX_993 and passing the
 * given Field to its constructor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_993 : Field_XX_993
    {
        #region Constructors

        public Field_14_993() { }
        public Field_14_993(Field baseField) : base(baseField) { }

        #endregion 
    }
}
