/*
 * Type-19 field with no logic of its own. Its labels and tests all come from the shared
 * Field_XX_995 base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    public class Field_19_995 : Field_XX_995
    {
        #region  Constructors : (1)

        public Field_19_995()
        {
        } //constructor

        /// <summary>
        /// Passes the source field directly to the base constructor and adds no behaviour.
        /// </summary>
        public Field_19_995(Field baseField)
            : base(baseField)
        {
        } // constructor

        #endregion Constructors
    } // class
} // namespace
