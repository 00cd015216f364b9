/*
 * Parses and tests the Type-16 user-defined testing image record. Refine walks the record's direct
 * children and builds a typed object for each recognised field. It sorts every other non-comment
 * child into a user-defined or an unsupported entry, depending on which children came before it,
 * tracked by two flags and a running counter. Test runs the base record tests, appends two
 * conditional record checks to Results, then runs a series of image checks against this record.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type16.TestImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type16
{
    /// <summary>
    /// Lists each concrete type Refine can add, including UserDefinedElement and UnsupportedElement
    /// from the fallback branch, so XmlSerializer can handle the polymorphic Elements list.
    /// </summary>
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(Type16_TestImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    public class Type16PackageUserDefinedTestingImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// This record's name lives in the Melmelin namespace while its child fields come from Biom,
        /// so matching depends on both name and namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageUserDefinedTestingImageRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Fixed record type number that the XElement constructor passes to the base.
        /// </summary>
        public static readonly uint RecType = 16;

        /// <summary>
        /// Unlike the image capture detail container, this constructor does not call Refine itself.
        /// </summary>
        public Type16PackageUserDefinedTestingImageRecord(XElement root)
            : base(root, RecType)
        {
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; nothing is parsed.
        /// </summary>
        public Type16PackageUserDefinedTestingImageRecord()
        {
        }

        public override void Refine()
        {
            // add flags to ensure correct user defined object has been added.
            bool bRecordCategoryCode_Added = false;
            // Becomes true only when ImageReferenceIdentification appears after RecordCategoryCode
            // has already been seen.
            bool bImageReferenceIdentification_Added = false;
            // Counts children seen so far, including comment elements, while unmatched children
            // are taken back out in the fallback branch.
            int iFoundElement = 0;

            foreach (var element in RootNode.Elements())
            {
                iFoundElement++;
                if (element.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(element, RecordType));
                    bRecordCategoryCode_Added = true;
                }
                else if (element.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(element, RecordType));
                    // Copies the category flag at this moment, so order matters: children
                    // RecordCategoryCode then ImageReferenceIdentification give true, while the
                    // reverse order leaves it false because the category flag was still false when
                    // the reference was read.
                    bImageReferenceIdentification_Added = bRecordCategoryCode_Added;
                }
                else if (element.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(element, RecordType));
                }
                else if (element.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type16_TestImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type16_TestImage(element, RecordType));
                }
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Undoes this child's increment, so the counter now holds the number of
                    // earlier children that were matched or were comments.
                    iFoundElement--;

                    // An unknown element becomes UserDefinedElement only when exactly two counted
                    // children precede it and both flags are set, which means those two are
                    // RecordCategoryCode then ImageReferenceIdentification with nothing counted
                    // between; a comment before them makes the count 3 and sends the element to
                    // UnsupportedElement. Because unmatched elements are never counted, a further
                    // unknown element right after a user-defined one also sees a count of 2.
                    if (bRecordCategoryCode_Added && (bImageReferenceIdentification_Added) && (iFoundElement == 2))
                    {
                        // User Defined Record TOT Object
                        Elements.Add(new UserDefinedElement(element, RecordType));
                    }
                    else
                    {
                        // Unsupported TOT object
                        Elements.Add(new UnsupportedElement(element, RecordType));
                    }

                }
            }
        }

        public override void Test()
        {
            // Base tests run first, so any results they record come before the two added here.
            base.Test();
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));

            // Nothing returned by the ImageFeatureTests calls is added to Results here, unlike the
            // two calls above.
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);

            // All seven metadata comparisons get the same false argument and the same label text.
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");
        }
    }
}
