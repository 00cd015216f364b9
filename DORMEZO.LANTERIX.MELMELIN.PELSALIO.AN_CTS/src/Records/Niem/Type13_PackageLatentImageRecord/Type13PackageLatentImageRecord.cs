/*
 * Turns the children of a record's XML node into typed elements and runs conformance checks on the
 * resulting record. Refine walks the root node once. It builds one element per recognised child:
 * image containers, annotations, context, hash, source representation and the two mandatory simple
 * elements. Any other child is marked user-defined or undefined by its position. Test appends
 * results in a fixed order: base and mandatory/cardinality checks, shared record checks,
 * scale-unit pixel-spacing conditionals, container-dependent code checks, then image metadata
 * checks. GetImageContainer, GetIdcCompElement and GetFgpInfo all search the finger, palm, plantar
 * and friction ridge containers in that priority order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.MandatoryElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FrictionRidgeImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PlantarImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord
{
    /// <summary>
    /// This is the type 13 package latent image record class.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Type13_PalmprintImage))]
    [System.Xml.Serialization.XmlInclude(typeof(Type13_FingerPositionCode))]
    [System.Xml.Serialization.XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(AssociatedContextBase))]
    [System.Xml.Serialization.XmlInclude(typeof(ImageHashValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(SourceRepresentationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(Type13_FingerImpressionImage))]
    [System.Xml.Serialization.XmlInclude(typeof(RecordCategoryCodeBase))]
    [System.Xml.Serialization.XmlInclude(typeof(Type13_PlantarImage))]
    [System.Xml.Serialization.XmlInclude(typeof(Type13_FrictionRidgeImage))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(UserDefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [System.Xml.Serialization.XmlInclude(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    public class Type13PackageLatentImageRecord : RecordElement
    {
        /// <summary>
        /// Holds this record's XML element name and namespace. Refine passes it to every
        /// UndefinedElement, so unknown children are tagged with this record. It is a public static
        /// field without readonly, so assigning it anywhere changes it for every instance.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageLatentImageRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// Record type number passed to the base constructor and, through RecordType, to every
        /// element Refine creates.
        /// </summary>
        public static readonly uint RecType = 13;

        /// <summary>
        /// This is the constructor that creates instance of the type 13 record
        /// class using an xml node as the input.
        /// </summary>
        /// <param name="root">This is the node to be parsed.</param>
        public Type13PackageLatentImageRecord(XmlNode root)
            : base(root, RecType)
        {
            // RecordType is set again after the base constructor has received RecType; Refine
            // reads RecordType, not RecType, when building elements.
            RecordType = RecType;
            // Lists the record category code and image reference identification as this record's
            // mandatory elements; the parameterless constructor assigns no such list.
            MandatoryElements = new List<Xml_Information>()
            {
                Records.Niem.Common.Simple.RecordCategoryCodeBase.Info,
                Records.Niem.Common.Simple.ImageReferenceIdentificationBase.Info
            };
        }

        /// <summary>
        /// The is the default constructor that creates a new instance of the 
        /// type 13 record class.
        /// </summary>
        public Type13PackageLatentImageRecord() { }


        /// <summary>
        /// This method calls the PELSALIO specified tests that apply to all records as
        /// well as specific tests that apply to the type 13 records.
        /// </summary>
        public override void Test()
        {
            // Base checks run first, so their results come before the type 13 specific ones in
            // Results.
            base.Test();

            // Each of these calls yields a single result and is appended with Add, while the
            // RecordTests calls shared with type 14 records below return several results and use
            // AddRange.
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());

            Results.AddRange(RecordTests.TestElementsConditionalRecs13And14(this));
            Results.AddRange(RecordTests.TestHllVllDependentValuesRecs13And14(this));

            // Each helper adds one result, checking the horizontal or vertical capture pixel
            // density against the image scale units value.
            AddConditional_13_008_SHPS();
            AddConditional_13_008_SVPS();

            // Two shared checks, SLC with SHPS/SVPS and SLC with THPS/TVPS, each returning a
            // single result.
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));

            // Adds five results: one per image container kind and one for the group of all four.
            AddTestImageContainerDependent();

            // These image checks receive the record itself and nothing they return is collected
            // here; every call that takes a flag gets false.
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false);
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false);
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false);
        }

        /// <summary>
        /// This method refines the elements of the type 13 record from
        /// XmlNodes to type 13 specific element representations.
        /// </summary>
        public override void Refine()
        {
            // These two flags together decide whether an unrecognised child can become a
            // UserDefinedElement.
            bool hasRecordCategoryCode = false;
            bool hasImageReferenceIdentification = false;
            // Counts the children seen so far, except unrecognised ones, which are subtracted
            // again; comment nodes still count. After the decrement in the final branch it equals
            // the number of earlier recognised or comment children.
            int undefinedInsertLocation = 0;

            // Walks only the direct children of RootNode, matching each by its fully qualified
            // name.
            foreach (XmlNode xmlNode in RootNode)
            {
                undefinedInsertLocation++;
                if (xmlNode.Name == Records.Niem.Common.Simple.RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Records.Niem.Common.Simple.RecordCategoryCodeBase(xmlNode, RecordType));
                    hasRecordCategoryCode = true;
                }
                else if (xmlNode.Name == Records.Niem.Common.Simple.ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Records.Niem.Common.Simple.ImageReferenceIdentificationBase(xmlNode, RecordType));
                    // The identification counts as seen only if the category code came before it.
                    // Category then identification gives true. Identification first gives false,
                    // and it stays false even after a later category code, unless another
                    // identification node appears.
                    hasImageReferenceIdentification = hasRecordCategoryCode;
                }
                //process-annotation
                else if (xmlNode.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(xmlNode, RecordType));
                }
                //associated-context
                else if (xmlNode.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(xmlNode, RecordType));
                }
                //image-hash-value
                else if (xmlNode.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(xmlNode, RecordType));
                }
                //source-representation
                else if (xmlNode.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(xmlNode, RecordType));
                }
                //finger-impression-image-details
                else if (xmlNode.Name == Type13_FingerImpressionImage.Info.FullyQualifiedElementName)
                {
                    // Image containers are stored as their own container types, which
                    // GetImageContainer, GetIdcCompElement and the dependent tests later look up
                    // by Info.
                    Elements.Add(new Type13_FingerImpressionImage(xmlNode, RecordType));
                }
                //palmprint-image-details
                else if (xmlNode.Name == Type13_PalmprintImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_PalmprintImage(xmlNode, RecordType));
                }
                //plantar-image-details
                else if (xmlNode.Name == Type13_PlantarImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_PlantarImage(xmlNode, RecordType));
                }//FrictionRidgeImage
                else if (xmlNode.Name == Type13_FrictionRidgeImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FrictionRidgeImage(xmlNode, RecordType));
                }
                // handle comments
                else if (xmlNode.Name == Classes.SharedConstants.CommentId)
                {
                    // do nothing
                }
                else
                {
                    // Takes back the increment so this child does not shift the position counted
                    // for later children.
                    undefinedInsertLocation--;
                    // Example: category code, identification, then an unknown node. The counter
                    // goes 1, 2, 3 and back to 2, so the node becomes a UserDefinedElement. A
                    // second unknown node right after it also sees 2 and is user-defined too. With
                    // a comment before the category code, the unknown node sees 3 and becomes
                    // undefined. The "!= false" test is the same as testing for true.
                    if (hasRecordCategoryCode && hasImageReferenceIdentification != false && undefinedInsertLocation == 2)
                    {
                        Elements.Add(new UserDefinedElement(xmlNode, RecordType));
                    }
                    else
                    {
                        // Every other unrecognised child is kept as an UndefinedElement tagged
                        // with this record's Info. This includes one before the two mandatory
                        // elements, or one after any further recognised child.
                        Elements.Add(new UndefinedElement(xmlNode, Info, RecordType));
                    }
                }
            }
        }

        /// <summary>
        /// This method adds conditional test for 13.008-Conditional-SHPS to the results list.
        /// </summary>
        private void AddConditional_13_008_SHPS()
        {
            // Builds a six-part conditional from the first image scale units value and the first
            // horizontal pixel density value.
            string name = TestNameFormat("13.008-Conditional-SHPS");

            Xml_Information imageScaleUnitsID = ImageScaleUnitsCodeBase.Info;
            Xml_Information captureHorizontalPixSpacingID = CaptureHorizontalPixelDensityValueBase.Info;
            // Both results are copied into new lists. The whole horizontal list feeds the presence
            // condition, while only its first element is compared.
            List<ValueElement> imageScaleUnits = new List<ValueElement>(GetElementsByNameAndType<ValueElement>(imageScaleUnitsID, true));
            List<ValueElement> captureHorizontalPixSpacing = new List<ValueElement>(GetElementsByNameAndType<ValueElement>(captureHorizontalPixSpacingID, true));
            // FirstOrDefault yields null when no such element exists, and that null is what the
            // comparisons receive.
            var fImageScaleUnits = imageScaleUnits.FirstOrDefault();
            var fpixelDensityValueSHPS = captureHorizontalPixSpacing.FirstOrDefault();

            // First branch: scale units compared with 1, then horizontal density presence, then
            // horizontal density compared with 990.
            var ifImageScaleUnitsSHPSValue0 = new CondElementValueCompare(imageScaleUnitsID, fImageScaleUnits, 0, 1u);
            var ifSHPSExists = new CondElementPresent(captureHorizontalPixSpacingID, captureHorizontalPixSpacing);
            var thenImageScaleUnitsSHPSValue1 = new CondElementValueCompare(captureHorizontalPixSpacingID, fpixelDensityValueSHPS, 1, 990u);

            // Second branch: scale units compared with 2 and density compared with 390. It reuses
            // the same presence condition object as the first branch.
            var elseIfImageScaleUnitsSHPSValue2 = new CondElementValueCompare(imageScaleUnitsID, fImageScaleUnits, 0, 2u);
            var elseifSHPSExists = ifSHPSExists;
            var elsethenImageScaleUnitsSHPSValue1 = new CondElementValueCompare(captureHorizontalPixSpacingID,
                fpixelDensityValueSHPS, 1, 390u);
            // Adds exactly one result under the formatted 13.008-Conditional-SHPS name.
            Results.Add(ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(name,
                ifImageScaleUnitsSHPSValue0, ifSHPSExists, thenImageScaleUnitsSHPSValue1,
                elseIfImageScaleUnitsSHPSValue2, elseifSHPSExists, elsethenImageScaleUnitsSHPSValue1));
        }

        /// <summary>
        /// This method adds conditional test for 13.008-Conditional-SVPS to the results list.
        /// </summary>
        private void AddConditional_13_008_SVPS()
        {
            // Same structure as the horizontal check but for the vertical pixel density value: 1
            // pairs with 990 and 2 pairs with 390.
            string name = TestNameFormat("13.008-Conditional-SVPS");

            Xml_Information imageScaleUnitsID = ImageScaleUnitsCodeBase.Info;
            Xml_Information captureVerticalPixSpacingID = CaptureVerticalPixelDensityValueBase.Info;
            List<ValueElement> imageScaleUnits = new List<ValueElement>(GetElementsByNameAndType<ValueElement>(imageScaleUnitsID, true));
            List<ValueElement> captureVerticalPixSpacing = new List<ValueElement>(GetElementsByNameAndType<ValueElement>(captureVerticalPixSpacingID, true));
            var fImageScaleUnits = imageScaleUnits.FirstOrDefault();
            var fpixelDensityValueSVPS = captureVerticalPixSpacing.FirstOrDefault();

            var ifImageScaleUnitsSVPSValue0 = new CondElementValueCompare(imageScaleUnitsID, fImageScaleUnits, 0, 1u);
            var ifSVPSExists = new CondElementPresent(captureVerticalPixSpacingID, captureVerticalPixSpacing);
            var thenImageScaleUnitsSVPSValue1 = new CondElementValueCompare(captureVerticalPixSpacingID,
                fpixelDensityValueSVPS, 1, 990u);

            var elseIfImageScaleUnitsSVPSValue2 = new CondElementValueCompare(imageScaleUnitsID, fImageScaleUnits, 0, 2u);
            var elseifSVPSExists = ifSVPSExists;
            var elsethenImageScaleUnitsSVPSValue1 = new CondElementValueCompare(captureVerticalPixSpacingID,
                fpixelDensityValueSVPS, 1, 390u);
            // Adds exactly one result under the formatted 13.008-Conditional-SVPS name.
            Results.Add(ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(name,
                ifImageScaleUnitsSVPSValue0, ifSVPSExists, thenImageScaleUnitsSVPSValue1,
                elseIfImageScaleUnitsSVPSValue2, elseifSVPSExists, elsethenImageScaleUnitsSVPSValue1));
        }

        /// <summary>
        /// This method adds imager container dependent tests to the list of results.
        /// </summary>
        private void AddTestImageContainerDependent()
        {
            // Five result names, one per container kind plus one for the group check, all
            // formatted with the Niem constant.
            string FingerIDTest = TestNameFormat("FingerImpressionImageDependent", SharedConstants.Niem);
            string PalmIDTest = TestNameFormat("PalmprintImageDependent", SharedConstants.Niem);
            string PlantarIDTest = TestNameFormat("PlantarImageDependent", SharedConstants.Niem);
            string FrictionRidgeIDTest = TestNameFormat("FrictionRidgeImageDependent", SharedConstants.Niem);
            string OnlyOneImageTypeTest = TestNameFormat("OnlyOneLatentImageType", SharedConstants.Niem);

            Xml_Information FingerImpressionImageID = Type13_FingerImpressionImage.Info;
            Xml_Information PalmImageID = Type13_PalmprintImage.Info;
            Xml_Information PlantarImageID = Type13_PlantarImage.Info;
            Xml_Information FrictionRidgeImageID = Type13_FrictionRidgeImage.Info;
            // Every container check reads this single capture category code element, not a
            // position code specific to the container kind.
            Xml_Information fingerPositionCodeID = FingerprintImageImpressionCaptureCategoryCodeBase.Info;

            List<Classes.Niem.Element> FingerImpressionImage = GetElementsByName(FingerImpressionImageID);
            List<Classes.Niem.Element> PalmImage = GetElementsByName(PalmImageID);
            List<Classes.Niem.Element> PlantarImage = GetElementsByName(PlantarImageID);
            List<Classes.Niem.Element> FrictionRidgeImage = GetElementsByName(FrictionRidgeImageID);
            // Only the first matching code is used, and it is null when none exists.
            ValueElement fingerPositionCode =
                GetElementsByNameAndType<ValueElement>(fingerPositionCodeID, true).FirstOrDefault();

            // Each list holds boxed ints. 28 and 29 appear in all four lists, so a code of 28
            // belongs to whichever container's set is checked.
            List<ValueType> FingerpintValues = new List<ValueType>
            {
                4, 5, 6, 7, 28, 29
            };

            List<ValueType> PalmValues = new List<ValueType>
            {
                12, 13, 14, 15, 28, 29
            };

            List<ValueType> PlantarValues = new List<ValueType>
            {
                32, 33, 34, 35, 28, 29
            };

            // The friction ridge list is the union of the other three plus 36 to 39. A code of 13,
            // for example, is in the friction ridge and palm sets but in neither the finger nor
            // the plantar set.
            List<ValueType> FrictionRidgeValues = new List<ValueType>
            {
                4, 5, 6, 7, 12, 13, 14, 15, 28, 29, 32, 33, 34, 35, 36, 37, 38, 39
            };

            // Each presence condition wraps the list found for its container kind, which may be
            // empty.
            CondElementPresent FingerPresent = new CondElementPresent(FingerImpressionImageID, FingerImpressionImage);
            CondElementPresent PalmPresent = new CondElementPresent(PalmImageID, PalmImage);
            CondElementPresent PlantarPresent = new CondElementPresent(PlantarImageID, PlantarImage);
            CondElementPresent FrictionRidgePresent = new CondElementPresent(FrictionRidgeImageID, FrictionRidgeImage);
            // All four membership conditions test the same code element, each against a different
            // allowed set.
            CondElementValueMemberOf FingerSet = new CondElementValueMemberOf(fingerPositionCodeID, fingerPositionCode,
                FingerpintValues);
            CondElementValueMemberOf PalmSet = new CondElementValueMemberOf(fingerPositionCodeID, fingerPositionCode,
                PalmValues);
            CondElementValueMemberOf PlantarSet = new CondElementValueMemberOf(fingerPositionCodeID, fingerPositionCode,
                PlantarValues);
            CondElementValueMemberOf FrictionRidgeSet =
                new CondElementValueMemberOf(fingerPositionCodeID, fingerPositionCode, FrictionRidgeValues);

            // Combines the four presence conditions with the flags false, true, false; its single
            // result is reported under the OnlyOneLatentImageType name.
            ConditionGroup t = new ConditionGroup(new List<IConditional>() { FingerPresent, PalmPresent, PlantarPresent, FrictionRidgePresent }, false, true, false);

            // Each if-then pairs one container kind's presence with that kind's allowed code set.
            Results.Add(ConditionalTests.TestIfThen(FingerIDTest, FingerPresent, FingerSet));
            Results.Add(ConditionalTests.TestIfThen(PalmIDTest, PalmPresent, PalmSet));
            Results.Add(ConditionalTests.TestIfThen(PlantarIDTest, PlantarPresent, PlantarSet));
            Results.Add(ConditionalTests.TestIfThen(FrictionRidgeIDTest, FrictionRidgePresent, FrictionRidgeSet));
            Results.Add(ConditionalTests.TestConditional(OnlyOneImageTypeTest, t));

        }

        /// <summary>
        /// This retrieves the finger, palm, plantar, or friction ridge impression image capture category code.
        /// </summary>
        /// <returns>This returns the ValueElement associated with the category code.</returns>
        public ValueElement GetIdcCompElement()
        {
            // Containers are tried in the order finger, palm, plantar, friction ridge, taking only
            // the first of each kind. If several kinds are present, the earliest kind wins and the
            // rest are ignored here.
            var fingerImpressionImage = GetElementsByNameAndType<Type13_FingerImpressionImage>(Type13_FingerImpressionImage.Info).FirstOrDefault();
            if (fingerImpressionImage != null)
            {
                return fingerImpressionImage.GetIdcCompElement();
            }

            var palmImage = GetElementsByNameAndType<Type13_PalmprintImage>(Type13_PalmprintImage.Info).FirstOrDefault();
            if (palmImage != null)
            {
                return palmImage.GetIdcCompElement();
            }

            var plantarImage = GetElementsByNameAndType<Type13_PlantarImage>(Type13_PlantarImage.Info).FirstOrDefault();
            if (plantarImage != null)
            {
                return plantarImage.GetIdcCompElement();
            }

            var frictionRidgeImage = GetElementsByNameAndType<Type13_FrictionRidgeImage>(Type13_FrictionRidgeImage.Info).FirstOrDefault();
            // Returns null when none of the four containers exists.
            return frictionRidgeImage != null ? frictionRidgeImage.GetIdcCompElement() : null;
        }

        /// <summary>
        /// This returns the image container from the List of elements.
        /// </summary>
        /// <returns>This returns the ContainerElement.</returns>
        public ContainerElement GetImageContainer()
        {
            // Uses the same order as GetIdcCompElement, so both methods pick from the same
            // container.
            var fingerImpressionImage = GetElementsByNameAndType<Type13_FingerImpressionImage>(Type13_FingerImpressionImage.Info).FirstOrDefault();
            if (fingerImpressionImage != null)
            {
                return fingerImpressionImage;
            }

            var palmImage = GetElementsByNameAndType<Type13_PalmprintImage>(Type13_PalmprintImage.Info).FirstOrDefault();
            if (palmImage != null)
            {
                return palmImage;
            }

            var plantarImage = GetElementsByNameAndType<Type13_PlantarImage>(Type13_PlantarImage.Info).FirstOrDefault();
            if (plantarImage != null)
            {
                return plantarImage;
            }

            var frictionRidgeImage = GetElementsByNameAndType<Type13_FrictionRidgeImage>(Type13_FrictionRidgeImage.Info).FirstOrDefault();
            // Null when there is no container of any of the four kinds.
            return frictionRidgeImage;
        }

        /// <summary>
        /// This returns the finger position code Xml_Information.
        /// </summary>
        /// <returns>This returns Xml_Information for the position code element of the image container.</returns>
        public Xml_Information GetFgpInfo()
        {
            // Maps the container chosen by GetImageContainer to the position code Info for its
            // kind.
            ContainerElement imageContainer = GetImageContainer();
            if (imageContainer is Type13_FingerImpressionImage)
            {
                return Records.Niem.Common.Simple.FingerPositionCodeBase.Info;
            }

            if (imageContainer is Type13_PalmprintImage)
            {
                return Records.Niem.Common.Simple.PalmPositionCodeBase.Info;
            }

            // A null container fails every "is" test, so a record with no container at all still
            // gets the friction ridge position code Info.
            return imageContainer is Type13_PlantarImage ? PlantarPositionCodeBase.Info : Records.Niem.Type13_PackageLatentImageRecord.FrictionRidgeImage.Type13_FrictionRidgePositionCode.Info;
        }
    }
}
