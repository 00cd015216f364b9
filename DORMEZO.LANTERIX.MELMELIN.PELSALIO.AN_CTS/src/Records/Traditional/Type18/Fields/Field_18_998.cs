/*
 * Places the shared field 998 under Type-18. Both constructors forward to Field_XX_998 and add
 * nothing, so that class sets up and checks the field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_998 : Field_XX_998
    {
        #region Constructors

        public Field_18_998() { }

        public Field_18_998(TaggedField baseField) : base(baseField) { }

        #endregion Constructors
    }
}
