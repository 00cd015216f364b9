/*
 * Maps this Type-17 field onto Field_XX_904. Neither constructor adds anything, so labels and
 * checks are inherited unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    /// <summary>
    /// Tag 904 is reused for tag 19.
    /// </summary>
    public class Field_17_019 : Common.Fields.Field_XX_904
    {
        public Field_17_019()
            : base()
        { }

        public Field_17_019(Classes.Tagged.Field baseField)
            : base(baseField)
        {
        }

    }
}
