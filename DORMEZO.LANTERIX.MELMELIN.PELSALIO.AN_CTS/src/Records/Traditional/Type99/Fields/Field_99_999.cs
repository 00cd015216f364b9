using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
    /// <summary>
    /// This class describes a variable number of bytes.
    /// This field contains a variable number of bytes. This field is used to store the data for the facial image comment as a free form block. 
    /// 01-12 DATA = “This is just text that is often used to describe the image.” 
    /// </summary>
    public class Field_99_999 : Field_XX_999
    {
        /// <summary>
        /// Empty Object.
        /// </summary>
        public Field_99_999()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField">The tagged field base object.</param>
        public Field_99_999(TaggedField baseField)
            : base(baseField)
        {
            // Only the description differs from the shared field class; structure and tests come
            // from Field_XX_999.
            ContentDescription = "Biometric Data Block";
        }
    }
}
