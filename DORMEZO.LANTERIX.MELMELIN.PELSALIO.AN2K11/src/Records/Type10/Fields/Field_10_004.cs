using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Type 10 uses the common field 004 rules unchanged; this class only gives it a
    /// record-specific type.
    /// </summary>
    public class Field_10_004 : Field_XX_004
    {
        public Field_10_004() { }

        public Field_10_004(Field baseField) :
            base(baseField) {}
    }
}
