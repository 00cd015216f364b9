/*
 * Builds the DNA sample container from its XML node. The constructor that takes a node calls
 * Refine at once, and Refine walks the node's direct children in document order. It matches each
 * child's name against the fully qualified element name held in a known child type's Info and adds
 * a matching typed element to Elements. Children that match no known name are kept as
 * UnsupportedElement entries, and nodes whose name equals SharedConstants.CommentId are dropped.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type18_PackageDNARecord.DNASample.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type18_PackageDNARecord.DNASample
{ 
    /// <summary>
    /// XmlSerializer can only write derived types it has been told about, and the nine types listed
    /// here are exactly those Refine can add to Elements, so a new branch in Refine needs a
    /// matching entry here.
    /// </summary>
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(Type18_BiometricCaptureDetail))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    public class Type18_DNASample : ContainerElement
    {
        /// <summary>
        /// The package DNA record's Refine compares child node names with this Info's
        /// FullyQualifiedElementName, so this name and namespace decide which nodes become DNA
        /// samples.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("DNASample", Xml_Namespace.Biom); // set element information

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it runs no Refine, so no children are read
        /// from XML.
        /// </summary>
        public Type18_DNASample()
        {
        }
        public Type18_DNASample(XmlNode root,uint recType) : base(root,recType)
        {
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it, so no subclass can replace what runs during
        /// construction. Each call appends to Elements without clearing it, and only direct
        /// children of RootNode are examined here.
        /// </summary>
        public sealed override void Refine()
        {
            // refine child elements
            foreach (XmlNode childElementRootInNode in RootNode.ChildNodes)
            {
                // Biometric Capture Detail
                if ( childElementRootInNode.Name == Type18_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // Each match creates a new element even for repeated names, so two capture
                    // detail nodes yield two entries, kept in the order they appear.
                    Elements.Add(new Type18_BiometricCaptureDetail(childElementRootInNode, RecordType));
                }
                // DNA Image Comment Short Text
                else if ( childElementRootInNode.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    // The comment text is the only child built with an extra argument, 20, which
                    // is passed straight to its constructor.
                    Elements.Add(new ImageCommentTextBase(childElementRootInNode, RecordType, 20));
                }
                // Image Compression Algorithm
                else if ( childElementRootInNode.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(childElementRootInNode,RecordType));
                }
                // DNA Image Horizontal Line Length
                else if ( childElementRootInNode.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(childElementRootInNode,RecordType));
                }
                // DNA Image Resolution Horizontal
                else if ( childElementRootInNode.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(childElementRootInNode,RecordType));
                }
                // DNA Image Scale Units Code
                else if ( childElementRootInNode.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(childElementRootInNode,RecordType));
                }
                // DNA Image Vertical Line Length
                else if ( childElementRootInNode.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(childElementRootInNode,RecordType));
                }
                // DNA Image Resolution Vertical
                else if ( childElementRootInNode.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(childElementRootInNode,RecordType));
                }
                // Comment element
                else if (childElementRootInNode.Name != SharedConstants.CommentId)
                {
                    // Unrecognised children are recorded rather than dropped, so they stay visible
                    // in Elements; only nodes named SharedConstants.CommentId are skipped.
                    Elements.Add(new UnsupportedElement(childElementRootInNode, RecordType));
                }
            }
        }
    }
}
