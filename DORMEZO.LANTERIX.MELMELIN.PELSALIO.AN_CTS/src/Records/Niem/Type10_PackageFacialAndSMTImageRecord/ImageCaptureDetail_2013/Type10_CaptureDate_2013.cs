#region Dependencies

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCaptureDetail_2013
{
    /// <summary>
    ///     Image capture date.
    /// </summary>
    [XmlInclude(typeof(Info_XX_005_YM_Niem_2011))]
    [XmlInclude(typeof(Info_XX_005_Niem_2011))]
    [XmlInclude(typeof(Info_XX_005_Y_Niem_2011))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_CaptureDate_2013 : CaptureDateBase
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public static Xml_Information Info = new Xml_Information("CaptureDate", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_CaptureDate_2013()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        /// <param name="recType">Record type of the element it is in.</param>
        public Type10_CaptureDate_2013(XmlNode root, uint recType) : base(root, recType, "PHD", "Photo Capture Date")
        {
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Test the value of the date.
        /// </summary>
        /// <returns>
        ///     <see cref="Result" />
        /// </returns>
        protected override Result TestDate()
        {
            // Replaces the CaptureDateBase date test for this element, so the photo capture date
            // goes through the XML local-date check. The flag is passed as true here. Other
            // CaptureDateBase subclasses keep their own TestDate.
            return ValueElementTests.TestLocalDateXml(this, true);
        }

        #endregion
    }
}
