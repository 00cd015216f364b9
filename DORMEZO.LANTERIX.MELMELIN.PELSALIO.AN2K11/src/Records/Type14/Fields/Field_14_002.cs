using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    /// <summary>
    /// Uses the shared Field_XX_002 rules for the Type 14 record.
    /// </summary>
    public class Field_14_002 : Field_XX_002
    {
        #region Constructors

        public Field_14_002()
        {
        }

        public Field_14_002(Field baseField) : base(baseField)
        {
        }

        #endregion
    }
}
