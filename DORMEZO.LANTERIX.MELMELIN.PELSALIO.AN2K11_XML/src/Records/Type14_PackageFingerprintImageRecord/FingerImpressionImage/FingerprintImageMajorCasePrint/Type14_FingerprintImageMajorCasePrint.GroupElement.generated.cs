/*
 * Parses an optional major case print group, which may occur 0 or 1 times. The constructor sets
 * that cardinality and then calls Parse. Parse matches each child node by name to a finger
 * position code, a major case print code, a segment offset or an undefined element, and skips
 * comment nodes. The finger position code and major case print code children get their own 0..1
 * cardinality through object initializers. Those initializers run after each child's constructor,
 * so they replace whatever bounds that constructor set.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageMajorCasePrint
{
    using System.Xml;
    using System.Xml.Serialization;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MajorCasePrintSegmentOffset;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord;

    
    /// <summary>Major Case Print</summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    [XmlInclude(typeof(MajorCasePrintCodeBase))]
    [XmlInclude(typeof(MajorCasePrintSegmentOffsetBase))]
    public class Type14_FingerprintImageMajorCasePrint : ContainerElement
    {
        #region XML Information
        /// <summary>XML Element Static Information</summary>
        new public static readonly Xml_Information Info = new Xml_Information("FingerprintImageMajorCasePrint", Xml_Namespace.Biom);
        #endregion XML Information

        
        #region Constructors
        /// <summary>Default constructor of FingerprintImageMajorCasePrint</summary>
        public Type14_FingerprintImageMajorCasePrint()
            : base()
        { }
        
        /// <summary>Constructor of FingerprintImageMajorCasePrint with initialization parameters</summary>
        public Type14_FingerprintImageMajorCasePrint(XmlNode root, uint recType)
            : base(root, recType)
        {
            // This element may or may not show up, therefore the two options are 0 or 1
            CardinalityMin = 0;
            // Both bounds are assigned before Parse runs.
            CardinalityMax = 1;

            // Parse depends on RootNode, which the base constructor receives, so it can run only
            // after base(root, recType).
            this.Parse();
        }
        #endregion Constructors
        
        #region Test and Parse

        public sealed override void Parse()
        {
            foreach (XmlNode e in this.RootNode.ChildNodes)
            {
                // This element may or may not show up, therefore the two options are 0 or 1
                if (e.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The node name is matched through FingerPositionCodeBase.Info, but the Type14
                    // subtype is built. Its 0..1 cardinality is applied after its constructor has
                    // finished, including any parsing that constructor does.
                    this.Elements.Add(new Type14_FingerPositionCode(e, RecordType, 14, "DFP") { CardinalityMin = 0, CardinalityMax = 1 });
                }
                // This element may or may not show up, therefore the two options are 0 or 1
                else if (e.Name == MajorCasePrintCodeBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new MajorCasePrintCodeBase(e, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                }
                else if (e.Name == MajorCasePrintSegmentOffsetBase.Info.FullyQualifiedElementName)
                {
                    // The segment offset keeps the cardinality its own constructor sets. Repeated
                    // offset nodes are each added.
                    this.Elements.Add(new MajorCasePrintSegmentOffsetBase(e, RecordType));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    // Unknown nodes are tagged with this group's Info, so they can be traced to
                    // the major case print element.
                    this.Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }        
        #endregion Test and Parse
    }
}
