/*
 * Represents the reference identification of a physical feature as a value element, field 39 with
 * mnemonic T10 and a zero-to-one cardinality, which may also hold IdentificationID children. The
 * constructor records IdentificationID as the only valid sub-element before calling Refine,
 * because Refine matches children against that list. TestValue checks the element's value at level
 * five against an inclusive range of 1 to 255.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureReferenceIdentification
{
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_PhysicalFeatureReferenceIdentification : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureReferenceIdentification", Xml_Namespace.Biom);

        public Type10_PhysicalFeatureReferenceIdentification()
        {
        }

        public Type10_PhysicalFeatureReferenceIdentification(XmlNode root, uint recType)
            : base(
                root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 39;
            Mnemonic = "T10";
            ValidSubElements = new List<Xml_Information>
                {
                    IdentificationID.Info
                };
            CardinalityMin = 0;
            CardinalityMax = 1;
            Refine();
        }

        public override void Test()
        {
            base.Test();
        }


        /// <summary>
        /// Any child whose name matches an entry of ValidSubElements is built as IdentificationID,
        /// whichever entry it matched. That holds only while IdentificationID is the list's single
        /// entry. Other non-comment children become UndefinedElement.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public override Result TestValue()
        {
            var identifier = TestNameFormat("Value", null);
            var actualValue = GetValueString();
            // Inclusive on both ends: "1" and "255" pass, "0" and "256" fail.
            return AssertTest.InclusiveRange(eLevel.FIVE, identifier, actualValue, 1, 255);
        }
    }
}
