/*
 * Declares Field_13_001 as a plain subclass of Field_XX_001. Both constructors only forward to the
 * base, so all naming, condition and testing come from there.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_001 : Field_XX_001
    {
        public Field_13_001() : base() {}
        public Field_13_001(Field baseField) : base(baseField)
        {}
    }
}
