/*
 * Places the shared annotation field 902 under Type-99. Both constructors forward to
 * Field_XX_902_ANN_An2011 and add nothing, so that class sets up and checks the field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
    public class Field_99_902 : Field_XX_902_ANN_An2011
    {
        #region Constructors

        public Field_99_902() { }

        public Field_99_902(TaggedField baseField) : base(baseField) { }

        #endregion Constructors
    }
}
