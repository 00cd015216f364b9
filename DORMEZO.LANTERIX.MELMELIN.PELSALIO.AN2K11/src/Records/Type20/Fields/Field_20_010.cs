/*
 * Record type 20 gets its own field class, with all behaviour inherited from Field_XX_010 and both
 * constructors passing straight through.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_010 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.Field_XX_010
    {
        public Field_20_010(): base() { }

        /// <summary>
        /// The incoming tagged field goes to the base constructor unchanged.
        /// </summary>
        public Field_20_010(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField)
            : base(baseField)
        {
        }
    }
}
