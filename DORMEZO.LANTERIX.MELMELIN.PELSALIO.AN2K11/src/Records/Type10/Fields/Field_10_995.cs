/*
 * Gives the Type-10 record its own class for this field. It inherits everything from Field_XX_995,
 * and the copying constructor adds nothing, so labels and checks come from that shared class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_995 : Field_XX_995
    {
        public Field_10_995()
            : base()
        { }

        public Field_10_995(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            
        }

        



    }
}
