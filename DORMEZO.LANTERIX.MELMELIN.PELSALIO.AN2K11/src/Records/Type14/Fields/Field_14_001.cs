/*
 * Gives record type 14 its own class for this field while keeping all the behavior of
 * Field_XX_001. Both constructors only forward to the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_001 : Field_XX_001
    {
        #region Constructors

        public Field_14_001()
            : base()
        { }
        public Field_14_001(Field baseField)
            : base(baseField)
        { }
        #endregion
    }
}
