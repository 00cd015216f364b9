using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    /// <summary>
    /// This mandatory field contains the image data compressed in accordance with the format specified in the Source Representation (field 20.009).
    /// </summary>
    public class Field_20_999 : Field_XX_999
    {
        #region Constructors
        /// <summary>
        /// Parameterless form keeps base defaults.
        /// </summary>
        public Field_20_999() : base() { }

        /// <summary>
        /// Only the description differs from the shared 999 image field; its tests are inherited.
        /// </summary>
        public Field_20_999(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "Source Representation Data";
        }
        #endregion
    }
}
