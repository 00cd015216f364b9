/*
 * Record type 10 subclass of Field_XX_009 that adds no members. Its name, abbreviation and tests
 * all come from the shared base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// 10.009 POS Position Descriptors FACE
    /// </summary>
    public class Field_10_009 : Field_XX_009
    {
        public Field_10_009()
        {
        }

        /// <summary>
        /// Forwards the parsed field to the base unchanged.
        /// </summary>
        public Field_10_009(Field baseField)
            : base(baseField)
        {
        }
    }
}
