/*
 * Wraps a major case print container from a Type-13 record and splits its XML children into typed
 * element objects. The XElement constructor sets a cardinality of zero or one and then calls
 * Refine. Refine walks the direct children of RootNode once, in document order, and appends one
 * wrapper per child to Elements. Children are matched by fully qualified name. Comment nodes are
 * dropped, and anything unmatched is kept as an UndefinedElement tagged with this container's
 * Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MajorCasePrintSegmentOffset;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageMajorCasePrint
{
    /// <summary>
    /// Registers the runtime types that Refine can place in Elements, so XmlSerializer can handle
    /// them when this container is serialized.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type13_FingerPositionCodeMajor))]
    [XmlInclude(typeof(MajorCasePrintCodeBase))]
    [XmlInclude(typeof(MajorCasePrintSegmentOffsetBase))]
    public class Type13_FingerprintImageMajorCasePrint : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageMajorCasePrint",
            Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one calls no Refine, so nothing is
        /// added to Elements here.
        /// </summary>
        public Type13_FingerprintImageMajorCasePrint()
        {
        }

        public Type13_FingerprintImageMajorCasePrint(XElement root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            Refine();
        }

        public sealed override void Refine()
        {
            // In the if-else chain the first matching name wins. A finger position child is
            // matched on FingerPositionCodeBase's name but wrapped as
            // Type13_FingerPositionCodeMajor.
            foreach (XElement xNode in RootNode.Elements())
                if (xNode.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerPositionCodeMajor(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == MajorCasePrintCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new MajorCasePrintCodeBase(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == MajorCasePrintSegmentOffsetBase.Info.FullyQualifiedElementName)
                    Elements.Add(new MajorCasePrintSegmentOffsetBase(xNode, RecordType));
                else if (xNode.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(xNode, Info, RecordType));
        }
    }
}
