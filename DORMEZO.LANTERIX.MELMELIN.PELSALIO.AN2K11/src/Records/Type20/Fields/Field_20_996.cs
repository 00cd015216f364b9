/*
 * Gives Type 20 records a field-996 class of their own by subclassing the shared form, with
 * construction either empty or from an existing tagged Field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    /// <summary>
    /// Type 20 form of field 996. Its behaviour comes entirely from Field_XX_996.
    /// </summary>
    public class Field_20_996 : Field_XX_996
    {
        /// <summary>
        /// Runs the parameterless Field_XX_996 constructor implicitly, so its defaults apply
        /// unchanged.
        /// </summary>
        public Field_20_996() { }

        /// <summary>
        /// Passes the tagged Field, named in full by namespace, straight to the base constructor
        /// with no checks of its own.
        /// </summary>
        public Field_20_996(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField) : base(baseField) { }
    }
}
