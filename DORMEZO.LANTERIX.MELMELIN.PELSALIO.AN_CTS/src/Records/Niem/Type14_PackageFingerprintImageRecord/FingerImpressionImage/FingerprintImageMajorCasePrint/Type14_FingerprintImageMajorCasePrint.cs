/*
 * Parses the major case print container of a Type-14 record. Unlike the field classes around it,
 * this class sets no field number, mnemonic or mandatory children; it only limits itself to zero
 * or one occurrence and then calls Refine. Refine maps each child by name. Finger position code
 * and major case print code nodes are each narrowed to at most one occurrence, segment offset
 * nodes keep their own cardinality, comment nodes are skipped, and every other node becomes an
 * UndefinedElement.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MajorCasePrintSegmentOffset;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageMajorCasePrint
{
    #region TYPE 14 LEVEL 1: Field Type-14 Field Major Case Print Description
    /// <summary>
    ///     PELSALIO Element: 
    ///     biom-af7:FingerprintImageMajorCasePrint
    /// </summary>
    [XmlInclude(typeof(MajorCasePrintSegmentOffsetBase))]
    [XmlInclude(typeof(Type14_FingerPositionCode))] //bcgmi:FingerPositionCode
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(MajorCasePrintCodeBase))] //biom-af7:MajorCasePrintCode
    public class Type14_FingerprintImageMajorCasePrint : ContainerElement
    {
        /// <summary>
        /// Refine passes this to UndefinedElement, so unexpected children are reported against this
        /// container.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FingerprintImageMajorCasePrint",
            Xml_Namespace.Biom);

        public Type14_FingerprintImageMajorCasePrint()
        {
        }

        public Type14_FingerprintImageMajorCasePrint(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            // The container may be absent or appear once.
            CardinalityMax = 1;

            // Refine runs after the cardinality is set, so the limits are already in place when
            // the children are built.
            Refine();
        }

        /// <summary>
        /// Refines the parsed XmlNodes into specific defined Elements.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // The position code gets the literal field number 14 with the "DFP" label, because
                // this class never assigns its own FieldNumber.
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The object initializer runs after the child's constructor, so this 0..1
                    // cardinality replaces whatever limits that constructor set.
                    Elements.Add(
                        new Type14_FingerPositionCode(node, RecordType, 14, "DFP")
                        {
                            CardinalityMin = 0,
                            CardinalityMax = 1
                        });
                }
                else if (node.Name == MajorCasePrintCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new MajorCasePrintCodeBase(node, RecordType)
                        {
                            CardinalityMin = 0,
                            CardinalityMax = 1
                        });
                }
                else if (node.Name == MajorCasePrintSegmentOffsetBase.Info.FullyQualifiedElementName)
                {
                    // Segment offsets get no cardinality override, so several offset nodes each
                    // add their own element.
                    Elements.Add(new MajorCasePrintSegmentOffsetBase(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Any other non-comment child is kept as undefined rather than discarded.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
    #endregion
}
