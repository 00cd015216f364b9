/*
 * Represents the optional major case print information inside a Type 13 latent image record as a
 * Biom container element. The constructor sets cardinality 0..1 and parses at once. Parse
 * dispatches each child by name: the finger position code becomes a
 * Type13_FingerPositionCodeMajor, the print code a MajorCasePrintCodeBase, and the segment offset
 * a MajorCasePrintSegmentOffsetBase. Any other child except the comment node is kept as an
 * UndefinedElement.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MajorCasePrintSegmentOffset;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint
{
    [XmlInclude(typeof(MajorCasePrintCodeBase))]
    [XmlInclude(typeof(Type13_FingerPositionCodeMajor))]
    [XmlInclude(typeof(MajorCasePrintSegmentOffsetBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_FingerprintImageMajorCasePrint : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageMajorCasePrint",
            Xml_Namespace.Biom);

        public Type13_FingerprintImageMajorCasePrint()
        {
        }

        public Type13_FingerprintImageMajorCasePrint(XmlNode root, uint recType) : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Cardinality is set before parsing; unlike the field elements, no field number or
            // mnemonic is assigned here.
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // The name is matched against the shared FingerPositionCodeBase.Info, but the node
                // is wrapped in the Type 13 subclass Type13_FingerPositionCodeMajor.
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FingerPositionCodeMajor(node, RecordType));
                }
                else if (node.Name == MajorCasePrintCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new MajorCasePrintCodeBase(node, RecordType));
                }
                else if (node.Name == MajorCasePrintSegmentOffsetBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new MajorCasePrintSegmentOffsetBase(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    // Unrecognised children are kept as UndefinedElement entries carrying this
                    // container's Info, so they stay in Elements alongside the typed children.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
