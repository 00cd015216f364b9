/*
 * Holds the recording date of dental casts and impressions in a type 12 record. It reuses
 * CaptureDateBase with mnemonic SDR and field number 12, and adds one local-date check to the
 * inherited tests.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalStudyToothImprintDetail
{
    public class Type12_DentalStudyRecordingDate_2013 : CaptureDateBase
    {
        #region Public Constructors

        public static readonly Xml_Information Info = new Xml_Information("DentalStudyRecordingDate",
            Xml_Namespace.Biom);

        public Type12_DentalStudyRecordingDate_2013()
        {
        }

        public Type12_DentalStudyRecordingDate_2013(System.Xml.Linq.XElement root, uint recType)
            : base(root, recType, "SDR", "Dental Casts and Impression - Date of Recording", 12)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Runs the base checks first, then appends to Results the outcome of TestLocalDateXml for
        /// this element, called with false.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(ValueElementTests.TestLocalDateXml(this, false));
        }

        #endregion
    }
}
