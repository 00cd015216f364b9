/*
 * Record type 14 subclass of Field_XX_904 that adds no members. Its name, abbreviation and tests
 * all come from the shared base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    /// <summary>
    /// 14.904 STX Affine Transform Control Points (O) 2-255:72 (A/N)
    /// </summary>
    public class Field_14_904 : Field_XX_904
    {
        public Field_14_904()
        {
        }

        /// <summary>
        /// Forwards the parsed field to the base unchanged.
        /// </summary>
        public Field_14_904(Field baseField)
            : base(baseField)
        {
        }
    }
}
