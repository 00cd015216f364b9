/*
 * Wraps a type 13 package record read from an XML element. The constructor records the record type
 * and the two elements that must be present. Refine then walks the root's child elements and wraps
 * each one in a typed element object, which it adds to Elements. The lookup methods search the
 * record's elements for a single image container, trying finger impression, palmprint, plantar and
 * friction ridge images in that order, so GetFgpInfo, GetIdcCompElement and GetImageContainer pick
 * the same container when several are present. The private test builders compare found elements
 * against fixed values and append each outcome to Results.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PlantarImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FrictionRidgeImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCaptureDetail;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13
{
    /// <summary>
    /// XmlInclude declares the derived element types so that XmlSerializer can write and read them
    /// wherever a base element type is declared in this record's members.
    /// </summary>
    [XmlInclude(typeof(Type13_FingerImpressionImage))]
    [XmlInclude(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type13_FingerPositionCode))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type13_PalmprintImage))]
    [XmlInclude(typeof(Type13_PlantarImage))]
    [XmlInclude(typeof(Type13_FrictionRidgeImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    public class Type13PackageLatentImageRecord2013 : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// Name and namespace of the record's own XML element, exposed statically so other code can
        /// identify this record without building an instance.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageLatentImageRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// The type number passed to the base constructor and, through RecordType, to every element
        /// Refine creates.
        /// </summary>
        public static readonly uint RecType = 13;
        #region Setup

        /// <summary>
        /// Builds the record from its XML root; the child elements are only turned into typed
        /// objects once Refine is called.
        /// </summary>
        public Type13PackageLatentImageRecord2013(XElement root)
            : base(root, RecType)
        {
            RecordType = RecType;
            // These two elements are the ones the record requires, and Refine's rule for
            // user-defined elements also depends on both having been seen.
            MandatoryElements = new List<Xml_Information>()
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info
            };
        }

        /// <summary>
        /// Sets neither RecordType nor MandatoryElements here, so both keep whatever the base
        /// constructor gives them; XmlSerializer needs a parameterless constructor to build the
        /// object before filling it.
        /// </summary>
        public Type13PackageLatentImageRecord2013()
            : base()
        {
        }

        public override void Refine()
        {
            // Records whether a record category code element has been seen so far in document
            // order.
            bool foundRecordCategoryCode = false;
            bool foundImageReferenceIdentification = false;
            int newPos = 0;
            foreach (XElement element in RootNode.Elements())
            {
                // Counting before the name checks means a comment-named element, which matches no
                // branch, still raises the count.
                newPos += 1;
                if (element.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // Each recognised element is wrapped with this record's type and appended in
                    // document order, and duplicates are all added.
                    Elements.Add(new RecordCategoryCodeBase(element, RecordType));
                    foundRecordCategoryCode = true;
                }
                else if (element.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(element, RecordType));
                    // If the image reference identification comes before the category code, this
                    // stays false, and later unknown elements cannot become user-defined.
                    foundImageReferenceIdentification = foundRecordCategoryCode;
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
                else if (element.FullyQualifiedName() == Type13_FingerImpressionImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FingerImpressionImage(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type13_PalmprintImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_PalmprintImage(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type13_PlantarImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_PlantarImage(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type13_FrictionRidgeImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FrictionRidgeImage(element, RecordType));
                }
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Undoes the increment so the count reflects only elements seen before this
                    // unknown one; example: category code, reference identification, unknown
                    // element gives 1, 2, then 3 reduced back to 2.
                    newPos -= 1;
                    // Unknown elements count as user-defined only when exactly two counted
                    // elements precede them; a run of unknowns straight after the first two all
                    // qualify, but a process annotation placed between them raises the count to 3.
                    if (foundRecordCategoryCode && foundImageReferenceIdentification != false && newPos == 2)
                    {
                        // Kept as a user-defined element instead of being reported as unsupported.
                        Elements.Add(new UserDefinedElement(element, RecordType));
                    }
                    else
                    {
                        // Any other unrecognised element, including one after a third recognised
                        // element or one where the required pair was out of order.
                        Elements.Add(new UnsupportedElement(element, RecordType));
                    }
                }
            }
        }

        #endregion

        #region Tests
        /// <summary>
        /// Runs only the base record's tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
        #endregion
        /// <summary>
        /// Returns the Xml_Information of the position code element that matches the kind of image
        /// container this record holds.
        /// </summary>
        public Xml_Information GetFgpInfo()
        {
            // A null container, meaning no image element at all, falls through to the final else
            // and returns the friction ridge position code info.
            ContainerElement imageContainer = GetImageContainer();

            //Return the proper Xml_Information
            if (imageContainer is Type13_FingerImpressionImage)
                return FingerPositionCodeBase.Info;
            else if (imageContainer is Type13_PalmprintImage)
                return PalmPositionCodeBase.Info;
            else if (imageContainer is Type13_PlantarImage)
                return PlantarPositionCodeBase.Info;
            else //FrictionRidge
                return Type13_FrictionRidgePositionCode.Info;
        }

        /// <summary>
        /// Delegates to the first image container found and returns that container's own
        /// GetIdcCompElement result, or null when the record has no image container.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            //Find the Latent Image. It MUST be one or the other (TESTED Below)
            Type13_FingerImpressionImage fii = GetElementsByNameAndType<Type13_FingerImpressionImage>(Type13_FingerImpressionImage.Info).FirstOrDefault();
            // The finger impression image is checked first, so it wins when the record also holds
            // another image type.
            if (fii != null)
            {
               return fii.GetIdcCompElement();
            }
            else //Check for other
            {
                // Searched only when no finger impression image exists.
                Type13_PalmprintImage pi = GetElementsByNameAndType<Type13_PalmprintImage>(Type13_PalmprintImage.Info).FirstOrDefault();
                if (pi != null)
                {
                    return pi.GetIdcCompElement();
                }
                else //Check for other
                {
                    Type13_PlantarImage plai = GetElementsByNameAndType<Type13_PlantarImage>(Type13_PlantarImage.Info).FirstOrDefault();
                    if (plai != null)
                    {
                        return plai.GetIdcCompElement();
                    }
                    else //Check for other
                    {
                        // Last fallback; the null return in the else branch is the only path that
                        // reports no container.
                        Type13_FrictionRidgeImage fri = GetElementsByNameAndType<Type13_FrictionRidgeImage>(Type13_FrictionRidgeImage.Info).FirstOrDefault();
                        if (fri != null)
                        {
                            return fri.GetIdcCompElement();
                        }
                        else
                            return null;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same search order as GetIdcCompElement, so both methods pick the same
        /// container.
        /// </summary>
        public ContainerElement GetImageContainer()
        {
            //Find the Latent Image. It MUST be one or the other (TESTED Below)
            Type13_FingerImpressionImage fii = GetElementsByNameAndType<Type13_FingerImpressionImage>(Type13_FingerImpressionImage.Info).FirstOrDefault();
            // The first match found is returned, and later image types are not examined.
            if(fii != null)
            {
                return fii;
            }
            else //Check for other
            {
                Type13_PalmprintImage pi = GetElementsByNameAndType<Type13_PalmprintImage>(Type13_PalmprintImage.Info).FirstOrDefault();
                if (pi != null)
                {
                    return pi;
                }
                else //Check for other
                {
                    Type13_PlantarImage plai = GetElementsByNameAndType<Type13_PlantarImage>(Type13_PlantarImage.Info).FirstOrDefault();
                    if (plai != null)
                    {
                        return plai;
                    }
                    else //Check for other
                    {
                        Type13_FrictionRidgeImage fri = GetElementsByNameAndType<Type13_FrictionRidgeImage>(Type13_FrictionRidgeImage.Info).FirstOrDefault();
                        if (fri != null)
                        {
                            return fri;
                        }
                        else
                            return null;
                    }
                }
            }
        }

        #region Tests

        #region 13.008-Conditional-SHPS
        /// <summary>
        /// Adds one result for the horizontal pixel density rule, where the image scale units value
        /// decides which fixed value the density is compared against.
        /// </summary>
        private void AddConditional_13_008_SHPS()
        {
            // TestNameFormat builds the label the result is stored under.
            string testName = TestNameFormat("13.008-Conditional-SHPS");
            Xml_Information shpsUnits = ImageScaleUnitsCodeBase.Info;
            Xml_Information shpsElement = CaptureHorizontalPixelDensityValueBase.Info;
            // Only the first units element and the first density element take part in the
            // comparisons below.
            List<ValueElement> shpsUnitElements = GetElementsByNameAndType<ValueElement>(shpsUnits, true);
            List<ValueElement> shpsElements = GetElementsByNameAndType<ValueElement>(shpsElement, true);
            ValueElement shpsUnitFirst = shpsUnitElements.FirstOrDefault();
            ValueElement shpsFirst = shpsElements.FirstOrDefault();
            // The same presence conditional serves both branches, so the density comparison runs
            // only when a density element exists.
            CondElementPresent shpsPresent = new CondElementPresent(shpsElement, shpsElements);

            // Branch one: units value 1 with density present tests the density against 990. Branch
            // two: units value 2 with density present tests it against 390.
            Results.Add(ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(testName,
                new CondElementValueCompare(shpsUnits, shpsUnitFirst, 0, 1u, true, false),
                shpsPresent,
                new CondElementValueCompare(shpsElement, shpsFirst, 1, 990u, true, false),
                new CondElementValueCompare(shpsUnits, shpsUnitFirst, 0, 2u, true, false),
                shpsPresent,
                new CondElementValueCompare(shpsElement, shpsFirst, 1, 390u, true, false)
                ));
        }
        #endregion

        #region 13.008-Conditional-SVPS
        /// <summary>
        /// Same structure as the SHPS test, applied to the vertical pixel density element, with the
        /// same units values and the same 990 and 390 comparison values.
        /// </summary>
        private void AddConditional_13_008_SVPS()
        {
            string testName = TestNameFormat("13.008-Conditional-SVPS");
            Xml_Information svpsUnits = ImageScaleUnitsCodeBase.Info;
            Xml_Information svpsElement = CaptureVerticalPixelDensityValueBase.Info;
            List<ValueElement> svpsUnitElements = GetElementsByNameAndType<ValueElement>(svpsUnits, true);
            List<ValueElement> svpsElements = GetElementsByNameAndType<ValueElement>(svpsElement, true);
            ValueElement svpsUnitFirst = svpsUnitElements.FirstOrDefault();
            ValueElement svpsFirst = svpsElements.FirstOrDefault();
            // Shared by both branches, as in the horizontal version.
            CondElementPresent svpsPresent = new CondElementPresent(svpsElement, svpsElements);

            Results.Add(ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(testName,
                new CondElementValueCompare(svpsUnits, svpsUnitFirst, 0, 1u, true, false),
                svpsPresent,
                new CondElementValueCompare(svpsElement, svpsFirst, 1, 990u, true, false),
                new CondElementValueCompare(svpsUnits, svpsUnitFirst, 0, 2u, true, false),
                svpsPresent,
                new CondElementValueCompare(svpsElement, svpsFirst, 1, 390u, true, false)
                ));
        }
        #endregion

        #region TestImageContainerDependent
        /// <summary>
        /// Adds five results: four checks that the capture category code suits the image type that
        /// is present, and one named OnlyOneLatentImageType that is built from all four presence
        /// checks.
        /// </summary>
        private void AddTestImageContainerDependent()
        {
            string testName = TestNameFormat("FingerImpressionImageDependent", SharedConstants.Niem);
            string testName2 = TestNameFormat("PalmprintImageDependent", SharedConstants.Niem);
            string testName3 = TestNameFormat("PlantarImageDependent", SharedConstants.Niem);
            string testName4 = TestNameFormat("FrictionRidgeImageDependent", SharedConstants.Niem);
            string testName5 = TestNameFormat("OnlyOneLatentImageType", SharedConstants.Niem);

            Xml_Information fgpInfo = Type13_FingerImpressionImage.Info;
            Xml_Information palmpInfo = Type13_PalmprintImage.Info;
            Xml_Information plaInfo = Type13_PlantarImage.Info;
            Xml_Information friInfo = Type13_FrictionRidgeImage.Info;
            // The capture category code element is the value checked in all four membership tests,
            // even though the variable name mentions a position code.
            Xml_Information friPosCodeInfo = FingerprintImageImpressionCaptureCategoryCodeBase.Info;
            List<Element> fgps = GetElementsByName(fgpInfo);
            List<Element> palmps = GetElementsByName(palmpInfo);
            List<Element> plas = GetElementsByName(plaInfo);
            List<Element> fris = GetElementsByName(friInfo);
            // Only the first category code element is used, and the same element is tested against
            // each code list.
            ValueElement friCodeEml = GetElementsByNameAndType<ValueElement>(friPosCodeInfo, true).FirstOrDefault();

            // The values are int literals boxed into ValueType, and membership is decided by
            // CondElementValueMemberOf against these boxed ints.
            List<ValueType> fingerCategoryCodeAppropriateCodes = new List<ValueType>()
            {
                4,5,6,7,28,29
            };
            List<ValueType> palmCategoryCodeAppropriateCodes = new List<ValueType>()
            {
                12,13,14,15,28,29
            };
            List<ValueType> plantarCategoryCodeAppropriateCodes = new List<ValueType>()
            {
                32,33,34,35,28,29
            };
            // Contains every code from the finger, palm and plantar lists, plus 36 to 39. Example:
            // code 13 passes for a palmprint or friction ridge image but fails for a finger
            // impression image.
            List<ValueType> friCategoryCodeAppropriateCodes = new List<ValueType>()
            {
                4,5,6,7,12,13,14,15,28,29,32,33,34,35,36,37,38,39
            };



            // Each presence conditional is built from the elements found by name, and it is reused
            // both in the if-then tests and in the group below.
            IConditional fgpCond = new CondElementPresent(fgpInfo, fgps);
            IConditional palmpCond = new CondElementPresent(palmpInfo, palmps);
            IConditional plaCond = new CondElementPresent(plaInfo, plas);
            IConditional friCond = new CondElementPresent(friInfo, fris);
            // The four membership conditionals differ only in the code list they accept.
            IConditional fpCatCondFinger = new CondElementValueMemberOf(friPosCodeInfo, friCodeEml, fingerCategoryCodeAppropriateCodes);
            IConditional fpCatCondPalm = new CondElementValueMemberOf(friPosCodeInfo, friCodeEml, palmCategoryCodeAppropriateCodes);
            IConditional fpCatCondPla = new CondElementValueMemberOf(friPosCodeInfo, friCodeEml, plantarCategoryCodeAppropriateCodes);
            IConditional fpCatCondFri = new CondElementValueMemberOf(friPosCodeInfo, friCodeEml, friCategoryCodeAppropriateCodes);

            // Groups the four image presence checks; the three boolean arguments set how
            // ConditionGroup combines them.
            IConditional condition = new ConditionGroup(new List<IConditional>()
            {
                fgpCond,
                palmpCond,
                plaCond,
                friCond
            },false,true,false);

            // TestIfThen pairs each image type's presence with the category code rule for that
            // type.
            Results.Add(ConditionalTests.TestIfThen(testName, fgpCond, fpCatCondFinger));
            Results.Add(ConditionalTests.TestIfThen(testName2, palmpCond, fpCatCondPalm));
            Results.Add(ConditionalTests.TestIfThen(testName3, plaCond, fpCatCondPla));
            Results.Add(ConditionalTests.TestIfThen(testName4, friCond, fpCatCondFri));
            // Records the group's outcome under the OnlyOneLatentImageType name.
            Results.Add(ConditionalTests.TestConditional(testName5, condition));
        }
        #endregion

        #endregion
    }
}
