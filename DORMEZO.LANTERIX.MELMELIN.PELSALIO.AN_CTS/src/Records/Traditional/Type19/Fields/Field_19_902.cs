/*
 * Gives record type 19 the shared Field_XX_902_ANN_An2011 behaviour unchanged; both constructors
 * only forward to the base, and the parameterless one builds an instance without a source field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_902 : Field_XX_902_ANN_An2011
    {
        #region Objects / IDisposable / Cloneable

        public Field_19_902()
        {
        }

        public Field_19_902(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
