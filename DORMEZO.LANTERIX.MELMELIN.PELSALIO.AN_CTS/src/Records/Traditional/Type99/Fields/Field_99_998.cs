/*
 * Gives record type 99 the shared Field_XX_998 behaviour unchanged; both constructors only forward
 * to the base, and the parameterless one builds an instance without any source field to copy from.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
    public class Field_99_998 : Field_XX_998
    {
        #region Objects / IDisposable / Cloneable

        public Field_99_998()
        {
        }

        public Field_99_998(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
