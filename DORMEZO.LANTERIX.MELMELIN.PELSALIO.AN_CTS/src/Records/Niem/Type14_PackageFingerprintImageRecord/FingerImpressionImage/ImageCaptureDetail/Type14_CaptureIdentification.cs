/*
 * Represents a value element whose children are built from its XML node. The constructor passes
 * the node, record type and a CharacterConstraints made from 1, 3 and Numeric to ValueElement,
 * names IdentificationID as the only valid child and then calls Refine. Refine turns matching
 * children into IdentificationID objects and other non-comment children into UndefinedElement.
 * TestValue checks the element's value string against the bounds 1 and 255.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using SharedConstants = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.SharedConstants;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.ImageCaptureDetail
{
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type14_CaptureIdentification : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("CaptureIdentification", Xml_Namespace.Biom);

        public Type14_CaptureIdentification()
        {
        }

        public Type14_CaptureIdentification(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 26;
            Mnemonic = "SCF";
            // Refine builds an IdentificationID for a child matching any entry in this list, so
            // adding another name here would also turn that child into an IdentificationID.
            ValidSubElements = new List<Xml_Information> {IdentificationID.Info};


            // Called last so ValidSubElements is filled before Refine tests child names against
            // it; with an empty list every non-comment child would become UndefinedElement.
            Refine();
        }

        public override void Test()
        {
            base.Test();
        }

        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Any is true only when the child's name equals the FullyQualifiedElementName of a
                // listed entry; with one entry this is a single name comparison.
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
            // TestNameFormat builds, from "Value", the label that the assertion result carries.
            string field = TestNameFormat("Value");
            string value = GetValueString();

            // Returns the Result of AssertTest.InclusiveRange at FIELD level, using 1 as the lower
            // bound and 255 as the upper; GetValueString supplies the string that is tested.
            return AssertTest.InclusiveRange(Enumerations.eLevel.FIELD, field, value, 1u, 255);
        }
    }
}
