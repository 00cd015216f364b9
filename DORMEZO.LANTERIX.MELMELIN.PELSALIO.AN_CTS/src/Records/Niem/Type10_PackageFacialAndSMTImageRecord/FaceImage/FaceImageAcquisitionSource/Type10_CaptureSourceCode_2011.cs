/*
 * Value element for the capture source code inside the 2011 face image acquisition source field;
 * its value descriptions come from Info_10_023_PAC_2011.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource
{
    [XmlInclude(typeof(Info_10_023_PAC_2011))]
    public class Type10_CaptureSourceCode_2011 : ValueElement
    {
        /// <summary>
        /// Element name and namespace that the parent field's Refine compares against each child
        /// node's name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("CaptureSourceCode", Xml_Namespace.Biom);
        public Type10_CaptureSourceCode_2011() {}
        public Type10_CaptureSourceCode_2011(XmlNode root, UInt32 recType) : base(root, recType) {}
        public override ValueDescriptions ValueDescriptions
        {
            // A new descriptions object is built on every read of the property.
            get { return new Info_10_023_PAC_2011(); }
        }
        public override void Test()
        {
            // Delegates wholly to the ValueElement tests; the 2013 subclass's Test calls through
            // here.
            base.Test();
        }
    }
}
