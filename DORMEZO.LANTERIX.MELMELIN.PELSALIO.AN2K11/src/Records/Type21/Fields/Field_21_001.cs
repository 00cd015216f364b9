/*
 * Type-21 field with no logic of its own. Its labels and tests all come from the shared
 * Field_XX_001 base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    public class Field_21_001 : Field_XX_001
    {
        #region  Constructors : (1)

        public Field_21_001()
        {
        } //constructor

        /// <summary>
        /// Passes the source field directly to the base constructor and adds no behaviour.
        /// </summary>
        public Field_21_001(Field baseField)
            : base(baseField)
        {
        } // constructor

        #endregion Constructors
    } // class
} // namespace
