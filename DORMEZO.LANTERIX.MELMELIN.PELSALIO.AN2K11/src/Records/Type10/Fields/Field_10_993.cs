/*
 * Gives field 993 of Type 10 records its own class by deriving from Field_XX_993. Both
 * constructors only pass control to the base, so all naming and tests come from it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_993 : Field_XX_993
    {
        public Field_10_993() { }
        public Field_10_993(Field baseField)
            : base(baseField)
        {
        }
    }
}
