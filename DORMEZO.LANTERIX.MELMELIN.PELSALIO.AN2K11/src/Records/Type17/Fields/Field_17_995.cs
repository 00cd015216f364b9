/*
 * Gives Type 17 records a field-995 class of their own by subclassing the shared form, with
 * construction either empty or from an existing tagged Field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    /// <summary>
    /// Type 17 form of field 995. Its behaviour comes entirely from Field_XX_995.
    /// </summary>
    public class Field_17_995 : Field_XX_995
    {
        /// <summary>
        /// Runs the parameterless Field_XX_995 constructor implicitly, so its defaults apply
        /// unchanged.
        /// </summary>
        public Field_17_995() { }

        /// <summary>
        /// Passes the tagged Field, named in full by namespace, straight to the base constructor
        /// with no checks of its own.
        /// </summary>
        public Field_17_995(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField) : base(baseField) { }
    }
}
