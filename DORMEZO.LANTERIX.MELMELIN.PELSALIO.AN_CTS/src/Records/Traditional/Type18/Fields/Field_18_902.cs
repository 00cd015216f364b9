/*
 * Uses Field_XX_902_ANN_An2011 unchanged for this record type's annotated information field. Both
 * constructors only pass through to the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// 18.902 - ANNOTATED INFORMATION
    /// </summary>
    public class Field_18_902 : Field_XX_902_ANN_An2011
    {
        public Field_18_902()
            : base()
        { }

        public Field_18_902(TaggedField baseField)
            : base(baseField)
        { }
    }
}
