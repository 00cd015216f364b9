/*
 * Parses a palmprint image missing area entry, field 18 with mnemonic "AMP", into its palm
 * position code and missing area reason code children. The constructor that takes a node sets the
 * field number, a cardinality of 0 to 9 and the two mandatory children before it calls Refine.
 * Refine walks the child nodes and builds one element for each node.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using ElementTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage.
    PalmprintImageMissingArea {
    [XmlInclude(typeof (Type15_PalmPositionCode))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Type15_PalmMissingAreaReasonCode))]
    public class Type15_PalmprintImageMissingArea : ElementTypes.FieldTypeElement {
        public static readonly Xml_Information Info = new Xml_Information(
            "PalmprintImageMissingArea",
            Xml_Namespace.Biom);

        public Type15_PalmprintImageMissingArea() {
        }

        public Type15_PalmprintImageMissingArea(XmlNode root, uint recType) : base(root, recType) {
            // FieldNumber must be set before Refine runs, because Refine passes it to every
            // Type15_PalmPositionCode it creates.
            FieldNumber = 18;
            Mnemonic = "AMP";
            CardinalityMin = 0;
            CardinalityMax = 9;
            MandatoryElements = new List<Xml_Information>
            {
                PalmPositionCodeBase.Info,
                Type15_PalmMissingAreaReasonCode.Info
            };
            Refine();
        }

        public sealed override void Refine() {
            foreach (XmlNode subNode in RootNode.ChildNodes) {
                if (subNode.Name == PalmPositionCodeBase.Info.FullyQualifiedElementName) {
                    // The node is matched by PalmPositionCodeBase's name but built as a
                    // Type15_PalmPositionCode, whose test applies the 20 to 38 and 81 to 84
                    // ranges. Its mnemonic is "FRAP", not this field's "AMP".
                    Elements.Add(new Type15_PalmPositionCode(subNode, RecordType, FieldNumber, "FRAP"));
                    continue;
                }
                if (subNode.Name == Type15_PalmMissingAreaReasonCode.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type15_PalmMissingAreaReasonCode(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == Classes.SharedConstants.CommentId)
                    continue;
                // Any other child that is not a comment is kept as an UndefinedElement tied to
                // this element's Info.
                Elements.Add(new UndefinedElement(subNode, Info, RecordType));
            }
        }
    }
}
