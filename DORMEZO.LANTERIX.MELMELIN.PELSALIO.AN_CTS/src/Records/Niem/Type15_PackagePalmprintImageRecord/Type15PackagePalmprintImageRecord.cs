/*
 * Represents a Type 15 palmprint image record. Refine walks the record's child nodes and wraps
 * each recognised one, including the nested Type15_PalmprintImage, which parses its own children.
 * Test then runs record-level and image checks over what was built. Unlike the nested elements,
 * the constructor only fixes the record type and the three required children and does not call
 * Refine. GetIdcCompElement reaches through the first palmprint image to its palm position code.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage.PalmprintImageMissingArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord
{
    [XmlInclude(typeof(Type15_PalmprintImage))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type15PackagePalmprintImageRecord : RecordElement
    {
        //Fields
        //Static
        public static new Xml_Information Info = new Xml_Information("PackagePalmprintImageRecord", Xml_Namespace.Melmelin);
        public readonly static uint RecType = 15;

        //Constructors
        public Type15PackagePalmprintImageRecord(XmlNode root)
            : base(root, Type15PackagePalmprintImageRecord.RecType)
        {
            RecordType = RecType;
            // Record category code, image reference identification and the palmprint image are the
            // required children; Refine itself does not check for them.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                Type15_PalmprintImage.Info
            };
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; nothing is parsed and no required children
        /// are set.
        /// </summary>
        public Type15PackagePalmprintImageRecord()
        {
        }

        // Public Methods
        public override void Test()
        {
            base.Test();
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            
            // The image checks receive the record itself plus false, and the metadata comparisons
            // also receive the label "Matches Image Metadata"; unlike the calls above, nothing
            // they return is added to Results here.
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");

            RecordTests.AddTestsImagePresentConditional(this, Type15_PalmprintImage.Info, false);
            // The image-present check is keyed on the palmprint image element, and the
            // code-dependent check ties that element to the missing-area reason code.
            RecordTests.AddTestsImageCondCodeDependent(this, Type15_PalmprintImage.Info, Type15_PalmMissingAreaReasonCode.Info);
        }

        /// <summary>
        /// Copies data from related and existing nodes to Element type complex fields.
        /// </summary>
        public override void Refine()
        {
            // rcc becomes true once a record category code child is seen. irf copies rcc when an
            // image reference identification is seen, so it is true only if that reference came
            // after a category code.
            bool rcc = false;
            bool irf = false;
            // x counts the children visited so far, comments and recognised elements included, but
            // each unrecognised element takes itself back out. So when an unrecognised element is
            // examined, x equals the number of counted nodes before it.
            int x = 0;
            foreach (XmlNode child in RootNode)
            {
                x++;
                if (child.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(child, RecordType));
                    rcc = true;
                    continue;
                }
                if (child.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(child, RecordType));
                    irf = rcc;
                    continue;
                }
                if (child.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(child, RecordType));
                    continue;
                }

                if (child.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(child, RecordType));
                    continue;
                }

                if (child.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(child, RecordType));
                    continue;
                }

                if (child.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(child, RecordType));
                    continue;
                }

                if (child.Name == Type15_PalmprintImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_PalmprintImage(child, RecordType));
                    continue;
                }                

                if (child.Name != Classes.SharedConstants.CommentId)
                {
                    x--;
                    // An unrecognised element becomes a UserDefinedElement only when exactly two
                    // counted nodes precede it and they are the category code followed by the
                    // reference. For category code, reference, foo, bar: foo takes x to 3 and back
                    // to 2, bar does the same, so both are user-defined. A comment between the
                    // reference and foo leaves x at 3 for both, so both become UndefinedElement.
                    if (rcc && irf != false && x == 2)
                    {
                        Elements.Add(new Classes.Niem.ElementTypes.UserDefinedElement(child, RecordType));
                    }
                    else
                    {
                        Elements.Add(new UndefinedElement(child, Info, RecordType));
                    }
                    
                }
            }
        }

        /// <returns>
        /// Found Element or <value>Null</value> if not found.
        /// </returns>
        public ValueElement GetIdcCompElement()
        {
            Type15_PalmprintImage node = this.GetElementsByNameAndType<Type15_PalmprintImage>(Type15_PalmprintImage.Info).FirstOrDefault();
            // Delegates to the first Type15_PalmprintImage in Elements; returns null when the
            // record has no palmprint image or that image has no matching palm position code.
            return node != null? node.GetIdcCompElement() : null;
        }
    }
}
