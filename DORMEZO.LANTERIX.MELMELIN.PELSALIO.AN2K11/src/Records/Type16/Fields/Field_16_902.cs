using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields {
    
    /// <summary>
    /// Type-16 annotation field using the shared 2011 ANN rules.
    /// </summary>
    public class Field_16_902 : Field_XX_902 {
        public Field_16_902() {}
        public Field_16_902(Field baseField) : base(baseField) { }
    }
}
