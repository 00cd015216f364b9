/*
 * Declares Field_14_996 as a plain subclass of Field_XX_996. Both constructors only forward to the
 * base, so all naming, condition and testing behaviour comes from Field_XX_996.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_996 : Field_XX_996
    {
        public Field_14_996() : base() { }
        public Field_14_996(Field baseField) : base(baseField) { }
    }
}
