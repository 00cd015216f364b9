/*
 * Record type 9 subclass of Field_XX_002 that adds no members. Both constructors only forward to
 * the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
    public class Field_09_002 : Field_XX_002
    {
        public Field_09_002()
        {
        }

        public Field_09_002(Field baseField)
            : base(baseField)
        {
        }
    }
}
