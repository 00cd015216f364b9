using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    /// <summary>
    /// All naming and tests come from the shared 001 field; nothing is specific to this record
    /// type.
    /// </summary>
    public class Field_18_001 : Field_XX_001
    {
        public Field_18_001()
        {
        }

        public Field_18_001(Field baseField)
            : base(baseField)
        {
        }
    }
}
