/*
 * Gives record type 19 its field 903 by inheriting all behaviour from Field_XX_903 and passing the
 * given Field to its constructor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    public class Field_19_903 : Field_XX_903
    {
        #region Constructors

        public Field_19_903() { }
        public Field_19_903(Field baseField) : base(baseField) { }

        #endregion 
    }
}
