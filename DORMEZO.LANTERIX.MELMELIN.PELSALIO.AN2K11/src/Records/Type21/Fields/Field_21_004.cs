/*
 * Record type 21 gets its own field class, with all behaviour inherited from Field_XX_004 and both
 * constructors passing straight through.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    public class Field_21_004 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.Field_XX_004
    {
        public Field_21_004(): base() { }

        /// <summary>
        /// The incoming tagged field goes to the base constructor unchanged.
        /// </summary>
        public Field_21_004(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField)
            : base(baseField)
        {
        }
    }
}
