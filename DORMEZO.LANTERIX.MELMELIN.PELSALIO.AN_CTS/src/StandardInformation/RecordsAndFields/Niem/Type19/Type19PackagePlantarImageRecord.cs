/*
 * Represents a Type 19 package plantar image record that is built from its XML root with record
 * type 19 and refined into typed element objects. Refine walks the root's children once and
 * matches each by fully qualified name against the Info of known record elements. Comments are
 * skipped, and an unknown child becomes a UserDefinedElement only in one position after the
 * category code and image reference; otherwise it becomes an UnsupportedElement. Test runs the
 * base record tests, adds two conditional checks to Results and then runs the image feature checks
 * on this record. GetIdcCompElement reaches into the first plantar image element.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19.PlantarImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19
{
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type19_PlantarImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type19PackagePlantarImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// Element name and namespace of the record's root element.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackagePlantarImageRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Record type number that the XML constructor passes to the base constructor.
        /// </summary>
        public static readonly uint RecType = 19;

        public Type19PackagePlantarImageRecord(XElement root) : base(root, RecType)
        {
        }

        public Type19PackagePlantarImageRecord()
        {
        }

        public override void Refine()
        {
            // tcn is set once a record category code is seen. irp is set when an image reference
            // identification arrives and takes tcn's value, so it is true only if the category
            // code came first.
            bool tcn = false;
            bool irp = false;
            // j counts the children seen so far that are recognised or are comment nodes. An
            // unknown child's increment is undone before j is tested.
            int j = 0;
            foreach (XElement subNode in RootNode.Elements())
            {
                j++;
                if (subNode.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName) // string Enum
                {
                    Elements.Add(new RecordCategoryCodeBase(subNode, RecordType));
                    tcn = true;
                }
                else if (subNode.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(subNode, RecordType));
                    irp = tcn;
                }
                else if (subNode.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(subNode, RecordType));
                }                
                else if (subNode.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName) // Hex.ToXelement;
                {
                    Elements.Add(new ImageHashValueBase(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() == Type19_PlantarImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type19_PlantarImage(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // After this decrement, j counts only the recognised and comment children
                    // before this one. Example: category code, then image reference, then an
                    // unknown child gives j = 2 with tcn and irp true, so the child is user
                    // defined. The same unknown child after a third recognised element, or after a
                    // comment between the first two, gives j = 3 and becomes unsupported. With the
                    // image reference first and the category code second, irp stays false and the
                    // child is also unsupported.
                    j--;
                    if (tcn && irp && j == 2)
                        Elements.Add(new UserDefinedElement(subNode, RecordType));
                    else
                        Elements.Add(new UnsupportedElement(subNode, RecordType));
                }
            }
        }

        public override void Test()
        {
            // The base record tests run first, and the two conditional results are then added to
            // Results.
            base.Test();
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            // Image feature checks, each given this whole record. They cover the uncompressed data
            // length, the image format, and whether the image metadata agrees with the HLL, VLL,
            // SLC, THPS, TVPS, CGA and BPX values.
            ImageFeatureTests.TestImageDataUncompressedLength(this);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this);
            ImageFeatureTests.TestMatchesImageMetadataVll(this);
            ImageFeatureTests.TestMatchesImageMetadataSlc(this);
            ImageFeatureTests.TestMatchesImageMetadataThps(this);
            ImageFeatureTests.TestMatchesImageMetadataTvps(this);
            ImageFeatureTests.TestMatchesImageMetadataCga(this);
            ImageFeatureTests.TestMatchesImageMetadataBpx(this);
        }

        /// <summary>
        /// Returns the IdcComp element of the first plantar image element found by name and type,
        /// or null when the record has none.
        /// </summary>
        public ValueElement GetIdcCompElement() => GetElementsByNameAndType<Type19_PlantarImage>(Type19_PlantarImage.Info).FirstOrDefault()?.GetIdcCompElement();
    }
}
