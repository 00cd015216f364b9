/*
 * Gives record type 18 the shared Field_XX_995 behaviour unchanged; both constructors only forward
 * to the base, and the parameterless one builds an instance without a source field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_995 : Field_XX_995
    {
        #region Objects / IDisposable / Cloneable

        public Field_18_995()
        {
        }

        public Field_18_995(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
