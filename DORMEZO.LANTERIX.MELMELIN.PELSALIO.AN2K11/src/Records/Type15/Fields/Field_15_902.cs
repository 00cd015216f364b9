/*
 * Subclass of Field_XX_902 that adds nothing. Both constructors forward to the base, which
 * supplies all of its behaviour.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    public class Field_15_902 : Field_XX_902
    {
        public Field_15_902() : base() { }
        public Field_15_902(Field baseField) : base(baseField) {}
    }
}
