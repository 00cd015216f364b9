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
    /// Source representation number (SRN): 1 to 255, held in an IdentificationID child.
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class SourceIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("SourceIdentification", Xml_Namespace.Biom);

        public SourceIdentificationBase() { }

        public SourceIdentificationBase(XmlNode root, uint recType, uint fldNum = 997)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "SRN";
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
            return AssertTest.InclusiveRange(eLevel.L1, testName, GetValueString(AllowWhiteSpace), 1u, 0xff);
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
