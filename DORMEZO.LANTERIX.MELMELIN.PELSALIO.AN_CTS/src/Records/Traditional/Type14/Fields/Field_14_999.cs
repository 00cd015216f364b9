using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    /// This mandatory field contains the image data compressed in accordance with the format specified in the Source Representation (field 14.009).
    /// </summary>
    public class Field_14_999 : Field_XX_999
    {
        #region Constructors
        public Field_14_999() : base() { }

        /// <summary>
        /// Only the description differs from the shared 999 image field.
        /// </summary>
        public Field_14_999(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "Fingerprint Image";
        }
        #endregion
    }
}
