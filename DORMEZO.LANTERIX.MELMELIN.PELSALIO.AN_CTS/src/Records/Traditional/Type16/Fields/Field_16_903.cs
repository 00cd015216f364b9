/*
 * Gives record type 16 the shared Field_XX_903 behaviour unchanged; both constructors only forward
 * to the base, and the parameterless one builds an instance without a source field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    public class Field_16_903 : Field_XX_903
    {
        #region Objects / IDisposable / Cloneable

        public Field_16_903()
        {
        }

        public Field_16_903(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
