/*
 * Provides a Type-17 field type that takes all of its behaviour from Field_XX_904_An2011 without
 * change.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields
{
    /// <summary>
    /// Both constructors forward to the base class, and nothing is overridden here.
    /// </summary>
    public class Field_17_019_An2011 : Field_XX_904_An2011
    {
        #region Constructors
        public Field_17_019_An2011()
            : base()
        {
        }
        public Field_17_019_An2011(TaggedField baseField)
            : base(baseField)
        {
        }
        #endregion Constructors
    }
}
