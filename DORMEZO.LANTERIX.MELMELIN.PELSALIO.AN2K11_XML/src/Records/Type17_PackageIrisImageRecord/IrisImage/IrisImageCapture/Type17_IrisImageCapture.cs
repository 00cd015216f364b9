using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageCapture
{
    /// <summary>
    /// Field 17.016 (IPC): horizontal orientation, scan category and vertical orientation, all
    /// mandatory; at most once.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(Type17_IrisImageHorizontalOrientationCode))]
    [System.Xml.Serialization.XmlInclude(typeof(Type17_IrisImageScanCategoryCode))]
    [System.Xml.Serialization.XmlInclude(typeof(Type17_IrisImageVerticalOrientationCode))]
    public class Type17_IrisImageCapture : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageCapture", Xml_Namespace.Biom);

        public Type17_IrisImageCapture() : base() { }

        public Type17_IrisImageCapture(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 16;
            Mnemonic = "IPC";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
            {
                Type17_IrisImageHorizontalOrientationCode.Info, Type17_IrisImageScanCategoryCode.Info, Type17_IrisImageVerticalOrientationCode.Info
            };
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type17_IrisImageHorizontalOrientationCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageHorizontalOrientationCode(node, RecordType));
                else if (node.Name == Type17_IrisImageScanCategoryCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageScanCategoryCode(node, RecordType));
                else if (node.Name == Type17_IrisImageVerticalOrientationCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageVerticalOrientationCode(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
