/*
 * Wraps the capture date child of a biometric capture detail. It reuses CaptureDateBase and
 * supplies the base with the mnemonic "ICD", the label "Image Capture Date" and the value 3. Only
 * the date check differs: TestDate hands this element and true to
 * ValueElementTests.TestLocalDateXml and returns its Result.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.BiometricCaptureDetail_2013
{
    public class Type22_CaptureDate_2013 : CaptureDateBase
    {
        public static Xml_Information Info = new Xml_Information("CaptureDate", Xml_Namespace.Biom);

        #region Constructors

        #region Compile-Time Use
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it supplies no mnemonic, label or number to
        /// the base.
        /// </summary>
        public Type22_CaptureDate_2013()
        {
        }
        #endregion Compile-Time Use

        #region Run-Time Use
        public Type22_CaptureDate_2013(XElement root, uint recType)
            : base(root, recType, "ICD", "Image Capture Date", 3)
        {
        }
        #endregion Run-Time Use

        #endregion Constructors

        /// <summary>
        /// Overrides the base's date test, so the base uses this local-date check in place of its
        /// own.
        /// </summary>
        protected override Result TestDate()
        {
            return ValueElementTests.TestLocalDateXml(this, true);
        }
    }
}
