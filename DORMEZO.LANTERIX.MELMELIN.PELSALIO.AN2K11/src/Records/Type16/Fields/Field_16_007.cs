/*
 * Type-16 field with no logic of its own. Every property and check comes from the shared
 * Field_XX_007 base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_007 : Field_XX_007
    {
        #region  Constructors : (1)

        public Field_16_007()
        {
        } //constructor

        /// <summary>
        /// Passes the source field unchanged to the shared base constructor and adds nothing.
        /// </summary>
        public Field_16_007(Field baseField)
            : base(baseField)
        {
        } // constructor

        #endregion Constructors
    } // class
} // namespace
