/*
 * Record type 13 subclass of Field_XX_008 that adds no members. Its name, abbreviation and tests
 * all come from the shared base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    /// <summary>
    /// 13.008 IMP Impression Type
    /// </summary>
    public class Field_13_008 : Field_XX_008
    {
        public Field_13_008()
        {
        }

        /// <summary>
        /// Forwards the parsed field to the base unchanged.
        /// </summary>
        public Field_13_008(Field baseField)
            : base(baseField)
        {
        }
    }
}
