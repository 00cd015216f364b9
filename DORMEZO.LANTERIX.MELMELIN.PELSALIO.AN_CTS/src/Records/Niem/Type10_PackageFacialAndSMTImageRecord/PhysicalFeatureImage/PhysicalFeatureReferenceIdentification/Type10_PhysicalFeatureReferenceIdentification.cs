/*
 * Models the physical feature reference number as a value element that can also hold an
 * IdentificationID child. The constructor fixes field 39 and mnemonic "T10", allows at most one
 * occurrence and sets a numeric constraint of 1 to 3 characters. Refine then wraps matching
 * children and keeps other non-comment children as UndefinedElement. TestValue requires the value
 * to lie between 1 and 255 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.NiemLeafElements;
using Xml_Element = System.Xml.XmlNode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureReferenceIdentification
{
    [System.Xml.Serialization.XmlInclude(typeof(IdentificationID))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    public class Type10_PhysicalFeatureReferenceIdentification : ValueElement
    {
        public Type10_PhysicalFeatureReferenceIdentification()
        {
        }
        public Type10_PhysicalFeatureReferenceIdentification(Xml_Element root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 39;
            Mnemonic = "T10";
            // Refine checks children against this list, so the list must be assigned before Refine
            // runs in the constructor.
            ValidSubElements = new System.Collections.Generic.List<Xml_Information> { IdentificationID.Info };
            CardinalityMin = 0;
            CardinalityMax = 1;
            Refine();
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Cast yields typed nodes so the lambda can read node.Name. Any name found in
        /// ValidSubElements becomes an IdentificationID, so a type added to that list would still
        /// be built as an IdentificationID.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var node in RootNode.ChildNodes.Cast<Xml_Element>())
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
            var eleName = TestNameFormat("Value");
            var eleValue = GetValueString(AllowWhiteSpace);
            // The 1 to 3 digit constraint alone admits 0 to 999. This range test narrows it, so 0
            // and 256 fail while 1 and 255 pass.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.ONE, eleName, eleValue, 1, 255);
        }

        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureReferenceIdentification", Xml_Namespace.Biom);
    }
}
