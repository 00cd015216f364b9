/*
 * Holds the ToothDataRecordingDateEstimateRange value of a tooth data detail and gets its
 * description from Info_12_010_TDRR_Niem_2013. After the inherited value tests, it calls
 * ValueContainerTester.AddTestValidDateOffsetNiem on itself.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ToothDataDetail
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using System.Xml.Serialization;
    using System.Xml;

    [XmlInclude(typeof(Info_12_010_TDRR_Niem_2013))]
    public class Type12_ToothDataRecordingDateEstimateRange_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_ToothDataRecordingDateEstimateRange_2013() { }

        public Type12_ToothDataRecordingDateEstimateRange_2013(XmlNode root, uint recType) : base(root, recType) { }

        public override ValueDescriptions ValueDescriptions { get { return new Info_12_010_TDRR_Niem_2013(); } }

        public override void Test()
        {
            // Running the inherited tests first places their results ahead of the one
            // ValueContainerTester adds. The tester receives this whole instance, not only its
            // value.
            base.Test();

            ValueContainerTester.AddTestValidDateOffsetNiem(this);
        }

        /// <summary>
        /// ToothDataDetail matches children against this name and also uses it in its TDR-TDRR
        /// conditional check.
        /// </summary>
        new public static readonly Xml_Information Info = new Xml_Information("ToothDataRecordingDateEstimateRange", Xml_Namespace.Biom);
    }
}
