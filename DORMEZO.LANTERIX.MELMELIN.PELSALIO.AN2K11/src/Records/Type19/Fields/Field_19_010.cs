/*
 * Gives Type 19 records a field-010 class of their own by subclassing the shared form, with
 * construction either empty or from an existing tagged Field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    /// <summary>
    /// Type 19 form of field 010. Its behaviour comes entirely from Field_XX_010.
    /// </summary>
    public class Field_19_010 : Field_XX_010
    {
        /// <summary>
        /// Runs the parameterless Field_XX_010 constructor implicitly, so its defaults apply
        /// unchanged.
        /// </summary>
        public Field_19_010() { }

        /// <summary>
        /// Passes the tagged Field, named in full by namespace, straight to the base constructor
        /// with no checks of its own.
        /// </summary>
        public Field_19_010(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField) : base(baseField) { }
    }
}
