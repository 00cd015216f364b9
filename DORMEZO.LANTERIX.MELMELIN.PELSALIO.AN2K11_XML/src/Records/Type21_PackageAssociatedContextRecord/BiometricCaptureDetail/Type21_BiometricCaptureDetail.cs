/*
 * Reads the biometric capture detail container of an associated-context record from XML. The
 * constructor that takes a node hands it to the base and calls Parse, which walks the children in
 * document order. Parse wraps capture location, UTC capture time, capture date and capture
 * organization nodes in shared common element types with this record type. Children it does not
 * recognise, other than comment nodes, become UndefinedElement entries, and no child kind is
 * marked mandatory here.
 */
using System;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.BiometricCaptureDetail
{
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureLocationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureDateBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureOrganizationBase))]
    public class Type21_BiometricCaptureDetail : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("BiometricCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// Empty constructor for XmlSerializer; it does not parse.
        /// </summary>
        public Type21_BiometricCaptureDetail()
        {
        }
        public Type21_BiometricCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            Parse();
        }
        
        public sealed override void Parse()
        {
            foreach(XmlNode node in RootNode.ChildNodes)
            {
                if(node.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                    continue;
                }
                if(node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                    continue;
                }
                if(node.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Only the capture date is given an explicit field number and mnemonic here, 5
                    // and "ACD"; the other three wrappers take just the node and the record type.
                    Elements.Add(new CaptureDateBase(node, RecordType, 5, "ACD"));
                    continue;
                }
                if(node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                    continue;
                }
                // Comment nodes are ignored, and every other unmatched child is kept as an
                // UndefinedElement carrying this container's Info.
                if(node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
