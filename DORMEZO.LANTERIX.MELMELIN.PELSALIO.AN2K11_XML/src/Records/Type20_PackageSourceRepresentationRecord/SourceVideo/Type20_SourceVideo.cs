/*
 * Reads the SourceVideo container of the Type 20 record, building a BinaryBase64Object,
 * BiometricCaptureDetail or ImageSegment element for each child whose qualified name matches. Any
 * other non-comment child becomes an UnsupportedElement rather than an UndefinedElement. No
 * mandatory list is set, and the constructor's only work is to run Parse once.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

//------------------------------------------------------------------------------
// This file was automatically created.  Do not attempt to alter its contents.
//------------------------------------------------------------------------------


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.SourceVideo
{
    /// <summary>
    /// These attributes cover all four types that Parse can add to Elements.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(UnsupportedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(BinaryBase64ObjectBase))]
    [System.Xml.Serialization.XmlInclude(typeof(Type20_BiometricCaptureDetail))]
    [System.Xml.Serialization.XmlInclude(typeof(ImageSegmentBase))]
    public class Type20_SourceVideo : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "SourceVideo",
           Xml_Namespace.Biom);

        //===============================================================================================
        public Type20_SourceVideo()
        {
        }

        //===============================================================================================
        public Type20_SourceVideo(XmlNode root, uint recType)
            : base(
                root,
                recType)
        {
            Parse();
        }

        //===============================================================================================
        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Names are compared exactly against XmlNode.Name and the first matching branch
                // wins; a repeated child adds one entry each time it appears.
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // This child is built with 999 as its third argument; the other children here
                    // take no such number.
                    Elements.Add(new BinaryBase64ObjectBase(
                        node,
                        RecordType,
                        999));
                }
                else if (node.Name == Type20_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type20_BiometricCaptureDetail(
                        node,
                        RecordType));
                }
                else if (node.Name == ImageSegmentBase.Info.FullyQualifiedElementName)
                {
                    // The ImageSegment child receives "RTV" as an extra argument.
                    Elements.Add(new ImageSegmentBase(
                        node,
                        RecordType,
                        "RTV"));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    // Unlike the UndefinedElement used by the other containers, UnsupportedElement
                    // is given no parent Info, only the node and the record type.
                    Elements.Add(new UnsupportedElement(
                        node,
                        RecordType));
                }
            }
        }
    }
}
