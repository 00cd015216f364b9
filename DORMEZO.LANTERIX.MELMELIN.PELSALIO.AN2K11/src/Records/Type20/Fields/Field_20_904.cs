/*
 * Type-20 field with no logic of its own. Every property and check comes from the shared
 * Field_XX_904 base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_904 : Field_XX_904
    {
        #region  Constructors : (1)

        public Field_20_904()
        {
        } //constructor

        /// <summary>
        /// Passes the source field unchanged to the shared base constructor.
        /// </summary>
        public Field_20_904(Field baseField)
            : base(baseField)
        {
        } // constructor

        #endregion Constructors
    } // class
} // namespace
