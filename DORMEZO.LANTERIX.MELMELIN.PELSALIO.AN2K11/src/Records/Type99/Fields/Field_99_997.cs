using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields {
    /// <summary>
    /// Type-99 field with all of its checks coming from the shared Field_XX_997.
    /// </summary>
    public class Field_99_997 : Field_XX_997 {
        public Field_99_997() {}
        public Field_99_997(Field baseField)
            : base(baseField) { }
    }
}
