/*
 * Gives record type 20 the shared Field_XX_001 behaviour unchanged; both constructors only forward
 * to the base, and the parameterless one builds an instance without a source field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    public class Field_20_001 : Field_XX_001
    {
        #region Objects / IDisposable / Cloneable

        public Field_20_001()
        {
        }

        public Field_20_001(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
