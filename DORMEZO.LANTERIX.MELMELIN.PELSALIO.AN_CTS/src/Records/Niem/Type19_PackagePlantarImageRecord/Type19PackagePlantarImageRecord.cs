using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type19_PackagePlantarImageRecord.PlantarImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type19_PackagePlantarImageRecord
{
    /// <summary>
    ///     Container for a single Palmar/Plantar Image record.
    ///     PELSALIO Class used to store data regarding a MelmeLin container for a single Palmar/Plantar Image record.
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type19_PlantarImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    public class Type19PackagePlantarImageRecord : UnsupportedRecord
    {
        #region Public Properties

        /// <summary>
        ///     Describes where this particular record was placed in the standard.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackagePlantarImageRecord",
            Xml_Namespace.Melmelin);

        /// <summary>
        ///     Type specifier of this particular record
        /// </summary>
        public static readonly uint RecType = 19;

        #endregion Public Properties

        #region Constructors

        /// <summary>
        ///     Constructor used to create this class using an existing NODE from an XML document.
        /// </summary>
        /// <param name="root">XmlNode - Already existing XmlDocument node containing RecordHeader information.</param>
        public Type19PackagePlantarImageRecord(XmlNode root)
            : base(root, Type19PackagePlantarImageRecord.RecType)
        {
        }

        /// <summary>
        ///     Constructor used to create this class.
        /// </summary>
        public Type19PackagePlantarImageRecord()
        {
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        ///     Test all the direct child Elements of this record for proper data.
        ///     Any storage structures inside the base classes are not counted in the tests, they have to be Refined to show up as
        ///     child elements.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Record-level checks come after base.Test(). These two add their results to Results,
            // and the ImageFeatureTests calls below compare the HLL, VLL, SLC, THPS, TVPS, CGA and
            // BPX fields with the image metadata.
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");
        }

        /// <summary>
        ///     Builds the appropriate Information and constructs elements that are a part of this class.
        /// </summary>
        public override void Refine()
        {
            // These track whether a RecordCategoryCode was seen and whether an
            // ImageReferenceIdentification followed it. Both feed the user-defined check below.
            var foundRecordCategoryCode = false;
            var foundImageReferenceIdentification = false;
            var iteration = 0;

            // Construct from tags within Xml_Node
            foreach (XmlNode sub in RootNode)
            {
                // Every child is counted, comments included. Unmatched children undo their own
                // count below, so at the check iteration equals the number of earlier matched or
                // comment children.
                iteration++;

                if (sub.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(sub, RecordType));
                    foundRecordCategoryCode = true;
                }
                else if (sub.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(sub, RecordType));
                    // This is true only when the category code came first. An identification ahead
                    // of it leaves this false.
                    foundImageReferenceIdentification = foundRecordCategoryCode;
                }
                else if (sub.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(sub, RecordType));
                }
                else if (sub.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(sub, RecordType));
                }
                else if (sub.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(sub, RecordType));
                }
                else if (sub.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(sub, RecordType));
                }
                else if (sub.Name == Type19_PlantarImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type19_PlantarImage(sub, RecordType));
                }
                else if (sub.Name != SharedConstants.CommentId)
                {
                    // A child becomes UserDefinedElement only when exactly two matched or comment
                    // children precede it and they are the category code followed by the
                    // identification. For example, category code, identification, X, Y makes both
                    // X and Y UserDefinedElement, since X adds nothing to the count. A leading
                    // comment raises the count to 3, so X becomes UnsupportedElement.
                    iteration--;
                    if (foundRecordCategoryCode == true && foundImageReferenceIdentification != false && iteration == 2)
                    {
                        Elements.Add(new UserDefinedElement(sub, RecordType));
                    }
                    else
                    {
                        Elements.Add(new UnsupportedElement(sub, RecordType));
                    }
                }
            }
        }

        /// <summary>
        /// Gets a ValueElement that contains the value of the Plantar Position Code for this record.
        /// </summary>
        /// <returns>A ValueElement if found; otherwise, Null.</returns>
        public ValueElement GetIdcCompElement()
        {
            // Only the first PlantarImage is consulted. The result is null when there is none or
            // it holds no position code.
            var referencedElement = GetElementsByNameAndType<Type19_PlantarImage>(
                Type19_PlantarImage.Info, false).FirstOrDefault();

            if (referencedElement != null)
            {
                return referencedElement.GetIdcCompElement();
            }

            return null;
        }
        #endregion Public Methods
    }
}
