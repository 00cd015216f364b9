/*
 * Gives this record type the Source Agency Name field by deriving from Field_XX_993, which
 * supplies its labels, optional condition, shape check and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    //Source Agency Name
    public class Field_15_993 : Common.Fields.Field_XX_993
    {
        /// <summary>
        /// Calls only the empty Field_XX_993 constructor, so labels and condition stay unset.
        /// </summary>
        public Field_15_993() { }
        /// <summary>
        /// All rules come from Field_XX_993 unchanged.
        /// </summary>
        public Field_15_993(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}
