/*
 * Builds the major-case-print container from its XML element and allows it zero or one time.
 * Refine sorts each direct child into a finger position code, a major case print code, a segment
 * offset or an undefined element, and skips comment nodes. Unlike the field classes beside it,
 * this class sets no field number, mnemonic or mandatory list, so the field number 14 is passed to
 * the position-code child directly.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MajorCasePrintSegmentOffset;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageFingerMissing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageMajorCasePrint
{
    [XmlInclude(typeof (MajorCasePrintSegmentOffsetBase))]
    [XmlInclude(typeof (Type14_FingerPositionCode))]
    [XmlInclude(typeof (MajorCasePrintCodeBase))]
    [XmlInclude(typeof (UndefinedElement))]
    public class Type14_FingerprintImageMajorCasePrint : ContainerElement
    {
        public Type14_FingerprintImageMajorCasePrint()
        {
        }

        public Type14_FingerprintImageMajorCasePrint(XElement root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Refine runs last, after the cardinality is set, so the children are built once the
            // container's own limits are in place.
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (var subNode in RootNode.Elements())
            {
                // The position code gets a fixed field number of 14 and its own mnemonic string,
                // not this object's FieldNumber, which this class never assigns. The object
                // initializer runs after the child's constructor, so the 0..1 cardinality replaces
                // whatever that constructor set.
                if (subNode.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_FingerPositionCode(subNode, RecordType, 14, "DFP")
                                 {
                                     CardinalityMin = 0,
                                     CardinalityMax = 1
                                 });

                else if (subNode.FullyQualifiedName() == MajorCasePrintCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new MajorCasePrintCodeBase(subNode, RecordType)
                                 {
                                     CardinalityMin = 0,
                                     CardinalityMax = 1
                                 });

                else if (subNode.FullyQualifiedName() == MajorCasePrintSegmentOffsetBase.Info.FullyQualifiedElementName)
                    Elements.Add(new MajorCasePrintSegmentOffsetBase(subNode, RecordType));

                else if (subNode.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(subNode, Info, RecordType));
            }
        }

        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageMajorCasePrint", Xml_Namespace.Biom);
    }
}
