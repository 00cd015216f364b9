/*
 * Gives field 904 of Type 9 records its own class by deriving from Field_XX_904. Both constructors
 * only pass control to the base, so all naming and testing come from that shared class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
    public class Field_09_904 : Field_XX_904
    {
        public Field_09_904() { }
        public Field_09_904(Field baseField)
            : base(baseField)
        {
        }
    }
}
