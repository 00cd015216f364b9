/*
 * Binds this Type-13 field to Field_XX_009. All behavior is inherited, since the copying
 * constructor only forwards the parsed field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_009 : Field_XX_009
    {
        /// <summary>
        /// Calls the base parameterless constructor implicitly.
        /// </summary>
        public Field_13_009()
        {
        }

        public Field_13_009(Field baseField)
            : base(baseField)
        {
            
        }
    }
}
