/*
 * Reads the Type-10 physical feature reference identification, field 39, as a value element with
 * one allowed child type, IdentificationID. The constructor sets the field data and
 * ValidSubElements before it calls Parse, and the order matters because Parse matches each child
 * node's name against that list. A matching child becomes an IdentificationID element, comment
 * nodes are skipped, and any other node becomes an UndefinedElement tagged with this element's
 * Info. TestValue reads the value as a number and checks, at level L2, that it lies in the
 * inclusive range 1 to 255.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureReferenceIdentification
{
    //    \\T10:PhysicalFeatureReferenceIdentification
    //      \\nc:IdentificationID(OLV.MinimumOccurs = 0) (OLV.MaximumOccurs = 1) (7.10.39)
    //         \\\\(user entered in 1 - 255 text format)
    [XmlInclude(typeof(IdentificationID)),
     XmlInclude(typeof(UndefinedElement))]
    public class Type10_PhysicalFeatureReferenceIdentification : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureReferenceIdentification",
            Xml_Namespace.Biom);

        /// <summary>
        /// Parses nothing and sets no field data, since only the two-argument constructor reads
        /// XML.
        /// </summary>
        public Type10_PhysicalFeatureReferenceIdentification() { }

        public Type10_PhysicalFeatureReferenceIdentification
            (XmlNode root, uint recType)
            : base
                (root, recType,
                    new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 39;
            Mnemonic = "T10";

            ValidSubElements = new List<Xml_Information>
            { IdentificationID.Info };

            CardinalityMin = 0;
            CardinalityMax = 1;

            Parse();
        }

        public override void
            Test()
        {
            base.Test();
        }

        public override sealed void
            Parse()
        {
            // ValidSubElements holds only IdentificationID.Info, so every match is built as an
            // IdentificationID.
            foreach (XmlNode node in RootNode.ChildNodes)
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
        }

        protected override Result
            TestValue()
        {
            // For example, "1" and "255" pass the range check, while "0" and "256" fail it.
            var name = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);

            return
                AssertTest.InclusiveRange(eLevel.L2,
                    name,
                    value,
                    1,
                    255);
        }
    }
}
