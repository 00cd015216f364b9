/*
 * Value element for the capture source code in the 2013 acquisition source field. It inherits the
 * 2011 parsing and tests and only switches its value descriptions to Info_10_023_PAC_2013.
 */
using System;

using System.Xml;
using System.Xml.Serialization;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource_2013
{
    [XmlInclude(typeof(Info_10_023_PAC_2013))]
    public class Type10_CaptureSourceCode_2013 : Type10_CaptureSourceCode_2011
    {
        /// <summary>
        /// new hides the 2011 Info with an instance of the same name and namespace, so the 2013
        /// parent's Refine matches the same XML element.
        /// </summary>
        public static new readonly Xml_Information Info = new Xml_Information("CaptureSourceCode", Xml_Namespace.Biom);
        public Type10_CaptureSourceCode_2013() {}
        public Type10_CaptureSourceCode_2013(XmlNode root, UInt32 recType) : base(root, recType) {}
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_10_023_PAC_2013(); }
        }
        public override void Test()
        {
            // Runs the 2011 Test, which itself only calls the ValueElement tests.
            base.Test();
        }
    }
}
