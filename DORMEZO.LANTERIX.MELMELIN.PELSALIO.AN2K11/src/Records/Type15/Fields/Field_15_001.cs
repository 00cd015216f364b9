/*
 * Record type 15 subclass of Field_XX_001 that adds no members. Its name, abbreviation and tests
 * all come from the shared base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    /// <summary>
    /// 15.001 LEN Logical Record Length (M)(A:1..12)(N)
    /// </summary>
    public class Field_15_001 : Field_XX_001
    {
        public Field_15_001()
        {
        }

        /// <summary>
        /// Forwards the parsed field to the base unchanged.
        /// </summary>
        public Field_15_001(Field baseField)
            : base(baseField)
        {
        }
    }
}
