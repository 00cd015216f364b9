/*
 * Represents the tooth data recording date by reusing CaptureDateBase, and adds an XML local-date
 * check to the inherited tests.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ToothDataDetail
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using System.Xml.Serialization;
    using System.Xml;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;

    public class Type12_ToothDataRecordingDate_2013 : CaptureDateBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_ToothDataRecordingDate_2013() { }

        /// <summary>
        /// The base receives mnemonic TDR, a display name and field number 10, which is the same
        /// number ToothDataDetail uses.
        /// </summary>
        public Type12_ToothDataRecordingDate_2013(XmlNode root, uint recType) : base(root, recType, "TDR", "Tooth Data - Date of Recording", 10) { }

        public override void Test()
        {
            // The inherited tests run before the local-date XML check, so its result comes last in
            // Results.
            base.Test();

            // Test Xml
            Results.Add(ValueElementTests.TestLocalDateXml(this, false));
        }

        new public static readonly Xml_Information Info = new Xml_Information("ToothDataRecordingDate", Xml_Namespace.Biom);
    }
}
