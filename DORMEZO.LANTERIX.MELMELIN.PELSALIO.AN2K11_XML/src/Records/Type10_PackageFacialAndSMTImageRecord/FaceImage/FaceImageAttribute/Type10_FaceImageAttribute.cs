namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAttribute
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

    /// <summary>
    /// Field 10.022 (PXS): a legacy attribute code with optional free text, up to nine per record.
    /// </summary>
    [XmlInclude(typeof(Type10_FaceImageAttributeText))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_FaceImageAttributeCode))]
    public class Type10_FaceImageAttribute : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImageAttribute", Xml_Namespace.Biom);

        public Type10_FaceImageAttribute()
        {
        }

        public Type10_FaceImageAttribute(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 22;
            Mnemonic = @"PXS";
            CardinalityMin = 0;
            CardinalityMax = 9;
            MandatoryElements = new List<Xml_Information> { Type10_FaceImageAttributeCode.Info };
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type10_FaceImageAttributeCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_FaceImageAttributeCode(node, RecordType));
                else if (node.Name == Type10_FaceImageAttributeText.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_FaceImageAttributeText(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldTypeElementTests.TestLegacyElement(this));
        }
    }
}
