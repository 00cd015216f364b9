/*
 * Builds a type-15 palmprint image record from an XML element. The constructor sets record type 15
 * and the three children a record must contain. Refine then walks the root node's children in
 * document order, wraps each one in a typed element object and adds it to Elements. Test runs the
 * record-level checks and the image checks. Refine is the only code here that creates the
 * Type15_PalmprintImage objects GetIdcCompElement looks for, so Refine must run before that lookup
 * can find one.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage.PalmprintImageMissingArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15
{
    #region Namespace Directives

    // Each element class that Refine can put into Elements is registered here so XmlSerializer can
    // handle those derived types.
    [XmlInclude(typeof (Type15_PalmprintImage))]
    [XmlInclude(typeof (RecordCategoryCodeBase))]
    [XmlInclude(typeof (ImageReferenceIdentificationBase))]
    [XmlInclude(typeof (ProcessAnnotationBase_2011))]
    [XmlInclude(typeof (AssociatedContextBase))]
    [XmlInclude(typeof (ImageHashValueBase))]
    [XmlInclude(typeof (SourceRepresentationBase))]
    [XmlInclude(typeof (UserDefinedElement))]
    [XmlInclude(typeof (UndefinedElement))]

    #endregion

    public class Type15PackagePalmprintImageRecord : RecordElement
    {
        #region Constructors

        /// <summary>
        /// Passes the root element and record type 15 to the base class, then fixes the category
        /// code, image reference identification and palm image as the mandatory children.
        /// </summary>
        public Type15PackagePalmprintImageRecord(XElement root)
            : base(root, RecType)
        {
            RecordType = RecType;
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                Type15_PalmprintImage.Info,
            };
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves RecordType and MandatoryElements
        /// unset.
        /// </summary>
        public Type15PackagePalmprintImageRecord()
        {
        }

        #endregion

        #region Datafields

        /// <summary>
        /// Qualified name of the record element itself; Refine passes it to every UndefinedElement
        /// it creates.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(
            "PackagePalmprintImageRecord",
            Xml_Namespace.Melmelin);

        /// <summary>
        /// Record Type specified within the standard.
        /// </summary>
        public static readonly uint RecType = 15U;

        #endregion



        #region Internal Methods


        /// <summary>
        /// Refine New into their proper record types
        /// </summary>
        public override void Refine()
        {
            // cont, dont and count together decide whether an unknown child is user defined or
            // undefined.
            var cont = false;
            var dont = false;
            var count = 0;
            foreach (XElement element in RootNode.Elements())
            {
                // Raised for every child, comments included, and lowered again for each
                // unrecognised child, so at the check below it holds the number of earlier
                // recognised or comment children.
                count++;
                if (element.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(element, RecordType));
                    // Becomes true once a category code has been seen.
                    cont = true;
                }

                else if (element.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(element, RecordType));
                    // Copies cont, so it is true only when an identification comes after a
                    // category code.
                    dont = cont;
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

                else if (element.FullyQualifiedName() == Type15_PalmprintImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_PalmprintImage(element, RecordType));
                }

                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    count--;
                    // Example: children category code, identification, X give count 1, 2, then 3
                    // lowered to 2, and both flags are true, so X is user defined. An unknown Y
                    // straight after X also sees count 2 and is user defined. A third recognised
                    // child before it, or the identification before the category code, makes it
                    // undefined.
                    if ((cont && (dont != false)) && (count == 2))
                        Elements.Add(new UserDefinedElement(element, RecordType));
                    else
                        Elements.Add(new UndefinedElement(element, Info, RecordType));
                }
            }
        }


        #region Testing

        public override void Test()
        {
            // Base checks run first, then this record adds results for mandatory elements,
            // cardinality and two conditional rules.
            base.Test();

            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));


            // The image feature checks receive the record directly instead of having a value added
            // to Results, and each metadata comparison is given the same label.
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");
            // Conditional checks tied to the palm image element; the second relates it to the
            // missing area reason code.
            RecordTests.AddTestsImagePresentConditional(this, Type15_PalmprintImage.Info, false);
            RecordTests.AddTestsImageCondCodeDependent(this, Type15_PalmprintImage.Info,
                Type15_PalmMissingAreaReasonCode.Info);
        }

        #endregion

        #region get components

        /// <summary>
        /// Return the IDC component element of the record, or NULL if not present.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            // Takes the first Type15_PalmprintImage matched by its Info; when none exists, null is
            // returned instead of calling into it.
            Type15_PalmprintImage elem = GetElementsByNameAndType<Type15_PalmprintImage>(Type15_PalmprintImage.Info,
                false).FirstOrDefault();
            return elem == null ? null : elem.GetIdcCompElement();
        }

        #endregion

        #endregion
    }
}
