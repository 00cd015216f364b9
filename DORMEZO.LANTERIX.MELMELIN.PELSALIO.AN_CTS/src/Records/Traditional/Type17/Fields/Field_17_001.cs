using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// Everything, including tests, comes from Field_XX_001; only the record type differs.
    /// </summary>
    public class Field_17_001 : Field_XX_001
    {
        #region Constructors
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_17_001()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_17_001(TaggedField baseField)
            : base(baseField)
        {

        }
        #endregion
    }
}
