/*
 * Gives record type 15 the shared Field_XX_997 behaviour unchanged; both constructors only forward
 * to the base, and the parameterless one builds an instance without a source field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    public class Field_15_997 : Field_XX_997
    {
        #region Objects / IDisposable / Cloneable

        public Field_15_997()
        {
        }

        public Field_15_997(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
