using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    /// <summary>
    /// The information designation character (IDC, field xx.002): 1 or 2 digits, 0 to 99, held in
    /// an IdentificationID child.
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ImageReferenceIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageReferenceIdentification", Xml_Namespace.Biom);

        public ImageReferenceIdentificationBase() { }

        public ImageReferenceIdentificationBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 2;
            Mnemonic = "IDC";
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            // Parse matches children against ValidSubElements, so it runs after that is set.
            Parse();
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);
            return AssertTest.InclusiveRange(eLevel.L1, testName, GetValueString(AllowWhiteSpace), 0u, 99);
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
