/*
 * Gives field 2 of Type 13 records its own class by deriving from Field_XX_002. Both constructors
 * only pass control to the base, so all naming and tests come from it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_002 : Field_XX_002
    {
        public Field_13_002() { }
        public Field_13_002(Field baseField)
            : base(baseField)
        {
        }
    }
}
