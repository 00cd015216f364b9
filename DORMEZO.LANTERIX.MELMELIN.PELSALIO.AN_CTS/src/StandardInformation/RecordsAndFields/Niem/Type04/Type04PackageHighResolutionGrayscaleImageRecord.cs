/*
 * Represents a Type 4 record. The parsing constructor fixes RecordType at 4 and lists three
 * mandatory children: the record category code, the image reference identification and the
 * fingerprint image. Unlike the nested containers, it does not call Refine, so Elements stays
 * empty until Refine is called separately. Refine turns each recognised child into its typed
 * object, and the fingerprint image object parses its own subtree in turn. Test runs the base
 * tests, adds the mandatory-element and cardinality results, and then runs the image feature tests
 * that compare the image data with its metadata.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04
{
    /// <summary>
    /// Type 04 Record.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.RecordCategoryCodeBase))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.ImageReferenceIdentificationBase))]

    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImage))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement))]

    public class Type04PackageHighResolutionGrayscaleImageRecord : AN_CTS.Classes.Niem.ElementTypes.RecordElement
    {
        /// <summary>
        /// This value is passed to the base constructor, assigned to RecordType, and carried into
        /// every child built in Refine.
        /// </summary>
        public static readonly uint RecType = 4;
        /// <summary>
        /// This record's element name is in the Melmelin namespace, while its fingerprint image
        /// children use Biom.
        /// </summary>
        public static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("PackageHighResolutionGrayscaleImageRecord", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Melmelin);

        #region Constructors

        /// <summary>
        /// This constructor sets neither RecordType nor MandatoryElements, so it only yields an
        /// empty shell.
        /// </summary>
        public Type04PackageHighResolutionGrayscaleImageRecord()
        {
            /*Left intetional*/
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">XElement root that is used to deserialize the object or structural element.</param>
        public Type04PackageHighResolutionGrayscaleImageRecord(XElement root)
            : base(root, RecType)
        {
            // Assigned again after the base constructor, so RecordType is 4 whatever the base
            // stored.
            RecordType = RecType;

            //This section checks to see if all mandatory fields and groups are present.
            //An element will need to be added for each field that is mandatory.
            MandatoryElements = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information>()
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                FingerprintImage.FingerprintImage.Info

            };
        }

  

        #endregion



        /// <summary>
        /// Not sealed here, unlike the nested containers, so a subclass can still replace the
        /// dispatch. The constructor does not call it.
        /// </summary>
        public override void Refine()
        {
            // Only direct children are visited. Deeper levels are handled by the FingerprintImage
            // constructor.
            foreach (XElement element in RootNode.Elements())
            {
                //Determine if the current element is declared within the Element Enumerations
                //System.XML will pull in an entire "Element"

                if (element.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // The record category code and the image reference identification use the
                    // common base types directly, with no Type 4 subclass.
                    Elements.Add(new RecordCategoryCodeBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImage.Info.FullyQualifiedElementName)
                {
                    // One call builds the whole fingerprint image subtree, because that
                    // constructor runs its own Refine.
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImage(element, RecordType));
                }
                else if (element.FullyQualifiedName() != Library_AN.SharedConstants.CommentId)
                {
                    // Unrecognised non-comment children are kept, tagged with this record's Info.
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement(element, Info, RecordType));
                }


            }


        }

        /// <summary>
        /// The order is fixed: the base tests first, then the mandatory and cardinality results,
        /// then the image feature checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
            
            // TestMandatoryElementsPresent and TestCardinality return results that are appended to
            // Results here.
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            
            //Available Image Metadata Tests
            ImageFeatureTests.TestImageDataUncompressedLength(this, true);
            // Each image feature test is given this record as a whole.
            ImageFeatureTests.TestImageFormatValid(this);
            // The horizontal, vertical and compression metadata checks are all given the same
            // label "Matches Image Metadata".
            ImageFeatureTests.TestMatchesImageMetadataHll(this, true, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, true, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, true, "Matches Image Metadata");
        }
    }
}
