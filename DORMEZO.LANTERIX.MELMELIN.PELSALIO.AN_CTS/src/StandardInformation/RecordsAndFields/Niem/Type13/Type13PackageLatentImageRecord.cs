/*
 * Models a type 13 latent image record built from an XML element. The constructor stores the root,
 * the record type and the mandatory child names. Refine walks the root's direct children and wraps
 * each one as a typed element in Elements. Test appends a fixed sequence of check results. The
 * image lookups choose one image container by a fixed priority (finger impression, palmprint,
 * plantar, then friction ridge), and GetFgpInfo and GetIdcCompElement follow that same order.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FrictionRidgeImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PlantarImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13
{
    /// <summary>
    /// Each XmlInclude registers a derived element type with XmlSerializer, so instances of these
    /// types can be serialized and deserialized when they are held through base-typed members.
    /// </summary>
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(Type13_FingerPositionCode))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type13_FingerImpressionImage))]
    [XmlInclude(typeof(Type13_PalmprintImage))]
    [XmlInclude(typeof(Type13_PlantarImage))]
    [XmlInclude(typeof(Type13_FrictionRidgeImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    public class Type13PackageLatentImageRecord : RecordElement
    {
        /// <summary>
        /// Record type number, passed to the base constructor and, through RecordType, to every
        /// child wrapper that Refine creates.
        /// </summary>
        public static readonly uint RecType = 13;

        /// <summary>
        /// Qualified name of this record's own XML element; Refine hands it to UndefinedElement
        /// together with each unrecognized child.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageLatentImageRecord",
            Xml_Namespace.Melmelin);

        /// <summary>
        /// Sets RecordType explicitly even though RecType also goes to the base constructor,
        /// because Refine reads RecordType when it builds child wrappers. Only the record category
        /// code and the image reference identification are declared mandatory; no image container
        /// appears in this list.
        /// </summary>
        public Type13PackageLatentImageRecord(XElement root) : base(root, RecType)
        {
            RecordType = RecType;
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info
            };
        }

        /// <summary>
        /// Parameterless constructor, which XmlSerializer requires to create instances; it leaves
        /// RecordType and MandatoryElements at whatever the base class sets.
        /// </summary>
        public Type13PackageLatentImageRecord()
        {
        }

        /// <summary>
        /// Classifies each direct child of RootNode by comparing its fully qualified name against
        /// the known element infos, checked in a fixed order, and adds a matching wrapper to
        /// Elements. Children that match none of the names and are not comments become either
        /// UserDefinedElement or UndefinedElement, depending on the flags and counter declared
        /// below.
        /// </summary>
        public override void Refine()
        {
            var foundRecordCategoryCode = false;
            var foundImageReferenceIdentification = false;
            var numElementsInSpec = 0;

            // Only direct children are visited here; content nested inside a child is left to that
            // child's own wrapper.
            foreach (var xElement in RootNode.Elements())
            {
                // The counter goes up for every child, including comment elements, which no branch
                // handles; the unrecognized branch later takes its own child back out of the
                // count.
                numElementsInSpec++;

                // The comparison is repeated for each branch, so the first matching branch wins
                // and each child gets exactly one wrapper at most.
                if (xElement.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(xElement, RecordType));
                    foundRecordCategoryCode = true;
                }
                else if (xElement.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(xElement, RecordType));
                    foundImageReferenceIdentification = foundRecordCategoryCode;
                }
                else if (xElement.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type13_FingerImpressionImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FingerImpressionImage(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type13_PalmprintImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_PalmprintImage(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type13_PlantarImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_PlantarImage(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type13_FrictionRidgeImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FrictionRidgeImage(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Undoes the increment for this unrecognized child, so the counter now holds
                    // only the children seen before it that were not unrecognized.
                    numElementsInSpec--;

                    // Worked example: with children RecordCategoryCode,
                    // ImageReferenceIdentification and then an unknown element X, the counter
                    // reaches 3 at X and drops back to 2. Both flags are true, so X becomes a
                    // UserDefinedElement. If a finger impression image came before X, the counter
                    // would be 3 and X would become an UndefinedElement instead.
                    if (foundRecordCategoryCode && foundImageReferenceIdentification != false && numElementsInSpec == 2)
                    {
                        Elements.Add(new UserDefinedElement(xElement, RecordType));
                    }
                    else
                    {
                        // Receives the record's Info as well as the child, unlike the other
                        // wrappers.
                        Elements.Add(new UndefinedElement(xElement, Info, RecordType));
                    }
                }
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order: the base checks first, then the mandatory and
        /// cardinality checks. After those come the conditional and dependency tests shared with
        /// type 14 records, then the pixel density conditionals, the image container dependency
        /// tests, and finally the image metadata comparisons. Each Results entry is one test
        /// outcome.
        /// </summary>
        public override void Test()
        {
            base.Test();

            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.AddRange(RecordTests.TestElementsConditionalRecs13And14(this));
            Results.AddRange(RecordTests.TestHllVllDependentValuesRecs13And14(this));
            // The horizontal and vertical pixel density conditionals are added before the shared
            // SLC tests that reference the same SHPS and SVPS values.
            AddConditional_13_008_SHPS();
            AddConditional_13_008_SVPS();
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            AddTestImageContainerDependent();
            // These ImageFeatureTests calls return nothing into Results here; each receives this
            // record and reads what it needs from it.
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
        /// Selects the position code info that matches whichever image container GetImageContainer
        /// returns. Finger impression, palmprint and plantar each map to their own position code.
        /// </summary>
        public Xml_Information GetFgpInfo()
        {
            var imageContainer = GetImageContainer();

            if (imageContainer is Type13_FingerImpressionImage)
            {
                return FingerPositionCodeBase.Info;
            }

            if (imageContainer is Type13_PalmprintImage)
            {
                return PalmPositionCodeBase.Info;
            }

            if (imageContainer is Type13_PlantarImage)
            {
                return PlantarPositionCodeBase.Info;
            }

            // Used for a friction ridge container and also when there is no image container at all
            // (null), because a null value fails every type test above.
            return Type13_FrictionRidgePositionCode.Info;
        }

        /// <summary>
        /// Asks the first image container found, by the same priority as GetImageContainer, for its
        /// compression element. If a record holds both a finger impression and a palmprint image,
        /// for example, the finger impression's element is returned and the palmprint image is
        /// never consulted.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            var fgpImage = GetElementsByNameAndType<Type13_FingerImpressionImage>(
                Type13_FingerImpressionImage.Info).FirstOrDefault();

            if (fgpImage != null)
            {
                return fgpImage.GetIdcCompElement();
            }

            var palmImage = GetElementsByNameAndType<Type13_PalmprintImage>(
                Type13_PalmprintImage.Info).FirstOrDefault();

            if (palmImage != null)
            {
                return palmImage.GetIdcCompElement();
            }

            var plantarImage = GetElementsByNameAndType<Type13_PlantarImage>(
                Type13_PlantarImage.Info).FirstOrDefault();

            if (plantarImage != null)
            {
                return plantarImage.GetIdcCompElement();
            }

            var fricImage = GetElementsByNameAndType<Type13_FrictionRidgeImage>(
                Type13_FrictionRidgeImage.Info).FirstOrDefault();

            if (fricImage != null)
            {
                return fricImage.GetIdcCompElement();
            }

            // Null when Elements holds none of the four image container kinds.
            return null;
        }

        /// <summary>
        /// Returns the first element of the highest-priority image kind present: finger impression,
        /// then palmprint, then plantar, then friction ridge. Later elements of the same kind, and
        /// any lower-priority kinds, are ignored.
        /// </summary>
        public ContainerElement GetImageContainer()
        {
            var fgpImage = GetElementsByNameAndType<Type13_FingerImpressionImage>(
                Type13_FingerImpressionImage.Info).FirstOrDefault();

            if (fgpImage != null)
            {
                return fgpImage;
            }

            var palmImage = GetElementsByNameAndType<Type13_PalmprintImage>(
                Type13_PalmprintImage.Info).FirstOrDefault();

            if (palmImage != null)
            {
                return palmImage;
            }

            var plantarImage = GetElementsByNameAndType<Type13_PlantarImage>(
                Type13_PlantarImage.Info).FirstOrDefault();

            if (plantarImage != null)
            {
                return plantarImage;
            }

            var fricImage = GetElementsByNameAndType<Type13_FrictionRidgeImage>(
                Type13_FrictionRidgeImage.Info).FirstOrDefault();

            if (fricImage != null)
            {
                return fricImage;
            }

            return null;
        }

        /// <summary>
        /// Builds one two-branch conditional test that relates the image scale units value to the
        /// horizontal pixel density value. The six conditionals are passed in the A1, B1, C1, A2,
        /// B2, C2 positions that the called test's name lays out.
        /// </summary>
        private void AddConditional_13_008_SHPS()
        {
            var testName = TestNameFormat("13.008-Conditional-SHPS");
            var imageScaleUnitsInfo = ImageScaleUnitsCodeBase.Info;
            var captureHorizPixelDensityValueInfo = CaptureHorizontalPixelDensityValueBase.Info;
            var fieldImageScaleUnits = GetElementsByNameAndType<ValueElement>(imageScaleUnitsInfo, true);
            var fieldCaptureHorizPixelDensityValue = GetElementsByNameAndType<ValueElement>(captureHorizPixelDensityValueInfo, true);
            // Only the first occurrence of each field is compared; FirstOrDefault yields null when
            // the field is absent, and the null is passed on to the compare conditionals
            // unchanged.
            var fieldImageScaleUnitsValue = fieldImageScaleUnits.FirstOrDefault();
            var fieldCaptureHorizPixelDensityValueValue = fieldCaptureHorizPixelDensityValue.FirstOrDefault();
            // The first branch compares scale units against 1 and then the density value against
            // 990; the second branch compares scale units against 2 and the density against 390.
            var conditional1 = new CondElementValueCompare(imageScaleUnitsInfo, fieldImageScaleUnitsValue,
                0, 1u, true, false);
            var conditional2 = new CondElementPresent(captureHorizPixelDensityValueInfo, fieldCaptureHorizPixelDensityValue);
            var conditional3 = new CondElementValueCompare(captureHorizPixelDensityValueInfo,
                fieldCaptureHorizPixelDensityValueValue, 1, 990u, true, false);
            var conditional4 = new CondElementValueCompare(imageScaleUnitsInfo, fieldImageScaleUnitsValue,
                0, 2u, true, false);
            // Both branches use the same presence check, so the density field's presence is tested
            // by a single CondElementPresent instance.
            var conditional5 = conditional2;
            var conditional6 = new CondElementValueCompare(captureHorizPixelDensityValueInfo,
                fieldCaptureHorizPixelDensityValueValue, 1, 390u, true, false);

            Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(
                testName, conditional1, conditional2, conditional3, conditional4, conditional5,
                conditional6));
        }

        /// <summary>
        /// Mirrors AddConditional_13_008_SHPS with the same constants and branch structure, but
        /// applies the checks to the vertical pixel density value.
        /// </summary>
        private void AddConditional_13_008_SVPS()
        {
            var testName = TestNameFormat("13.008-Conditional-SVPS");
            var imageScaleUnitsInfo = ImageScaleUnitsCodeBase.Info;
            var captureVertPixelDensityValueInfo = CaptureVerticalPixelDensityValueBase.Info;
            var fieldImageScaleUnits = GetElementsByNameAndType<ValueElement>(imageScaleUnitsInfo, true);
            var fieldCaptureVertPixelDensityValue = GetElementsByNameAndType<ValueElement>(captureVertPixelDensityValueInfo, true);
            var fieldImageScaleUnitsValue = fieldImageScaleUnits.FirstOrDefault();
            var fieldCaptureVertPixelDensityValueValue = fieldCaptureVertPixelDensityValue.FirstOrDefault();
            var conditional1 = new CondElementValueCompare(imageScaleUnitsInfo, fieldImageScaleUnitsValue,
                0, 1u, true, false);
            var conditional2 = new CondElementPresent(captureVertPixelDensityValueInfo, fieldCaptureVertPixelDensityValue);
            var conditional3 = new CondElementValueCompare(captureVertPixelDensityValueInfo,
                fieldCaptureVertPixelDensityValueValue, 1, 990u, true, false);
            var conditional4 = new CondElementValueCompare(imageScaleUnitsInfo, fieldImageScaleUnitsValue,
                0, 2u, true, false);
            var conditional5 = conditional2;
            var conditional6 = new CondElementValueCompare(captureVertPixelDensityValueInfo,
                fieldCaptureVertPixelDensityValueValue, 1, 390u, true, false);

            Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(
                testName, conditional1, conditional2, conditional3, conditional4, conditional5,
                conditional6));
        }

        /// <summary>
        /// Adds four if-then tests, one per image container kind, each requiring the capture
        /// category code to fall in that kind's list. It also adds one group test built over the
        /// presence of all four container kinds.
        /// </summary>
        private void AddTestImageContainerDependent()
        {
            var testNameFgp = TestNameFormat("FingerImpressionImageDependent", SharedConstants.Niem);
            var testNamePalm = TestNameFormat("PalmprintImageDependent", SharedConstants.Niem);
            var testNamePlantar = TestNameFormat("PlantarImageDependent", SharedConstants.Niem);
            var testNameFric = TestNameFormat("FrictionRidgeImageDependent", SharedConstants.Niem);
            var testNameOnlyOne = TestNameFormat("OnlyOneLatentImageType", SharedConstants.Niem);
            var fgpInfo = Type13_FingerImpressionImage.Info;
            var palmInfo = Type13_PalmprintImage.Info;
            var plantarInfo = Type13_PlantarImage.Info;
            var fricInfo = Type13_FrictionRidgeImage.Info;
            var captureCatInfo = FingerprintImageImpressionCaptureCategoryCodeBase.Info;
            var fgpElements = GetElementsByName(fgpInfo);
            var palmElements = GetElementsByName(palmInfo);
            var plantarElements = GetElementsByName(plantarInfo);
            var fricElements = GetElementsByName(fricInfo);
            var fieldCaptureCat = GetElementsByNameAndType<ValueElement>(captureCatInfo, true);
            // The first capture category code element is used for all four membership checks; it
            // is null when the code is absent.
            var captureCatValue = fieldCaptureCat.FirstOrDefault();
            // The values are boxed as ValueType so that CondElementValueMemberOf can compare them
            // against the element value. The codes 28 and 29 appear in all four lists.
            var onlyFgpCombos = new List<ValueType>{4, 5, 6, 7, 28, 29};
            var onlyPalmCombos = new List<ValueType>{12, 13, 14, 15, 28, 29};
            var onlyPlantarCombos = new List<ValueType>{32, 33, 34, 35, 28, 29};
            // This list contains every code in the finger, palm and plantar lists plus 36 through
            // 39, so any value accepted for one of those kinds is also accepted when a friction
            // ridge image is present.
            var onlyToprollCombos = new List<ValueType>{4, 5, 6, 7, 12, 13, 14, 15, 28, 29, 32,
                33, 34, 35, 36, 37, 38, 39};
            var conditional1 = new CondElementPresent(fgpInfo, fgpElements);
            var conditional2 = new CondElementPresent(palmInfo, palmElements);
            var conditional3 = new CondElementPresent(plantarInfo, plantarElements);
            var conditional4 = new CondElementPresent(fricInfo, fricElements);
            var conditional5 =
                new CondElementValueMemberOf(captureCatInfo, captureCatValue, onlyFgpCombos);
            var conditional6 =
                new CondElementValueMemberOf(captureCatInfo, captureCatValue, onlyPalmCombos);
            var conditional7 =
                new CondElementValueMemberOf(captureCatInfo, captureCatValue, onlyPlantarCombos);
            var conditional8 =
                new CondElementValueMemberOf(captureCatInfo, captureCatValue, onlyToprollCombos);
            // Groups the four presence checks into one condition, which the test named
            // OnlyOneLatentImageType evaluates with the three flags given here.
            var conditionalGrp =
                new ConditionGroup(new List<IConditional> {conditional1, conditional2, conditional3, conditional4},
                    false, true, false);

            // Each TestIfThen applies its membership check only when the matching container kind
            // is present in Elements.
            Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThen(testNameFgp, conditional1, conditional5));
            Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThen(testNamePalm, conditional2, conditional6));
            Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThen(testNamePlantar, conditional3, conditional7));
            Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThen(testNameFric, conditional4, conditional8));
            Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestConditional(testNameOnlyOne, conditionalGrp));
        }
    }
}
