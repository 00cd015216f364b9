/*
 * Record type 13 subclass of Field_XX_998 that adds no members. Its name, abbreviation and tests
 * all come from the shared base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    /// <summary>
    /// 13.998 DOM Domain Name Note Type 13 (FBI Latentspecific)
    /// </summary>
    public class Field_13_998 : Field_XX_998
    {
        public Field_13_998()
        {
        }

        /// <summary>
        /// Forwards the parsed field to the base unchanged.
        /// </summary>
        public Field_13_998(Field baseField)
            : base(baseField)
        {
        }
    }
}
