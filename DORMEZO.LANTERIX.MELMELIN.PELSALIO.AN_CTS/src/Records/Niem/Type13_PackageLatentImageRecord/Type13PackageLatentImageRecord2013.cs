/*
 * Models a type-13 latent image record read from XML. The constructor stores the root node and
 * names two mandatory elements: the record category code and the image reference identification.
 * Refine then turns each child node into a typed element in Elements. The conditional-test
 * builders read those elements back by name, combine them into conditional objects and add the
 * outcomes to Results. The public getters search Elements for the first image container in a fixed
 * order (finger impression, palmprint, plantar, friction ridge), and GetFgpInfo builds on
 * GetImageContainer to choose the matching position-code descriptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord
{
    /// <summary>
    /// Registers with XmlSerializer the element types that can sit in Elements, so instances held
    /// under a base-typed member serialize and deserialize as their concrete types.
    /// </summary>
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(Type13_FingerPositionCode))]
    [XmlInclude(typeof(Type13_FingerImpressionImage))]
    [XmlInclude(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type13_PalmprintImage))]
    [XmlInclude(typeof(Type13_PlantarImage))]
    [XmlInclude(typeof(Type13_FrictionRidgeImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    public class Type13PackageLatentImageRecord2013 : UnsupportedRecord.UnsupportedRecord
    {
        #region Constructor

        /// <summary>
        /// Passes the XML root and record type 13 to the base constructor, then names the record
        /// category code and the image reference identification as the mandatory elements. Child
        /// nodes are not parsed here; Refine does that.
        /// </summary>
        public Type13PackageLatentImageRecord2013(XmlNode root)
            : base(root, RecType)
        {
            // Refine passes RecordType to every element constructor it calls, so each element
            // built for this record carries type 13.
            RecordType = RecType;

            // Elements and whether mandatory present
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info
            };
        }

        #endregion
        /// <summary>
        /// Element name and namespace that identify this record in the XML. The field is static and
        /// not readonly, so assigning it changes it for every instance.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageLatentImageRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// The same value goes to the base constructor and to RecordType.
        /// </summary>
        public static readonly uint RecType = 13;

        /// <summary>
        /// Default constructor for this record.
        /// </summary>
        public Type13PackageLatentImageRecord2013()
        { }

        #region Custom Methods

        /// <summary>
        /// Adds no checks of its own and only runs the base class's tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
        #endregion

        #region Setup Methods

        /// <summary>
        /// Walks the root's direct children in document order and appends one element per child to
        /// Elements, choosing the class by fully qualified name. mCount counts the recognised
        /// children seen so far, comment nodes included. Together with the two flags, mCount
        /// decides whether an unrecognised child becomes a user-defined or an unsupported element.
        /// </summary>
        public override void Refine()
        {
            // Capture instance of mandatory element; indicates that optional elements are allowed; else invalid only optional element
            bool mandatorySeen = false;
            // Capture values of mandatory elements present
            bool mandatoryReferenceSeen = false;
            // Count mandatory elements
            int mCount = 0;

            //
            // Create record object elements
            foreach (XmlNode xnWhole in RootNode)
            {
                // Incremented before the name is checked; the unknown branch undoes it, so unknown
                // children never add to mCount.
                mCount++;

                // Example of the unknown-child rule below. For children Category, Reference, X,
                // mCount goes 1, 2, then 3 and back to 2 with both flags true, so X becomes a
                // UserDefinedElement; a second unknown child after X also sees 2. If a
                // ProcessAnnotation comes before X, mCount is 3 at X and X becomes an
                // UnsupportedElement, as does any unknown child that appears before both mandatory
                // elements.
                if (xnWhole.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(xnWhole, RecordType));
                    // Read by the reference branch, so the order of the two mandatory elements
                    // matters.
                    mandatorySeen = true;
                }
                else if (xnWhole.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(xnWhole, RecordType));
                    // Copies the category flag instead of setting true, so the reference counts
                    // only when the category code came first. Category then Reference gives true;
                    // Reference then Category leaves it false.
                    mandatoryReferenceSeen = mandatorySeen;
                }
                else if (xnWhole.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                    Elements.Add(new ProcessAnnotationBase_2011(xnWhole, RecordType));
                else if (xnWhole.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new AssociatedContextBase(xnWhole, RecordType));
                else if (xnWhole.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHashValueBase(xnWhole, RecordType));
                else if (xnWhole.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SourceRepresentationBase(xnWhole, RecordType));
                else if (xnWhole.Name == SharedConstants.CommentId)
                { /* NO-OP; Do not have to process further */ }
                else
                {
                    // Unknown element; reset count; not count unknown elements
                    mCount--;

                    // If mandatory elements were seen; (e.g. 2), then create user defined
                    if (mandatorySeen && mandatoryReferenceSeen && mCount == 2)
                        Elements.Add(new UserDefinedElement(xnWhole, RecordType));
                    else // Mandatory elements not seen, then create unsupported
                        Elements.Add(new UnsupportedElement(xnWhole, RecordType));
                }
            }
        }

        #endregion
        #region Tests
        /// <summary>
        /// Builds the 13.008 check on horizontal pixel density. The arguments fill the A1, B1, C1,
        /// A2, B2 and C2 slots of the test in order: scale code compared with 1, density present,
        /// density compared with 990; then scale code compared with 2, density present, density
        /// compared with 390.
        /// </summary>
        private void AddConditional_13_008_SHPS()
        {
            string testName = TestNameFormat("13.008-Conditional-SHPS");

            #region Data Retrival
            var scElInfo = ImageScaleUnitsCodeBase.Info;
            var cpElInfo = CaptureHorizontalPixelDensityValueBase.Info;

            // Only the first match of each element is compared. FirstOrDefault yields null when an
            // element is absent, and that null goes straight into the value comparisons.
            var scElements = GetElementsByNameAndType<ValueElement>(scElInfo, true);
            var cpElements = GetElementsByNameAndType<ValueElement>(cpElInfo, true);

            var scEl = scElements.FirstOrDefault();
            var cpEl = cpElements.FirstOrDefault();
            #endregion

            // Mode 0 is used for the scale code and mode 1 for the density in both branches.
            var scIf = new CondElementValueCompare(scElInfo, scEl, Ccomp: 0, cValue: (uint)1);
            var dsIf = new CondElementPresent(cpElInfo, cpElements);
            var cpThen = new CondElementValueCompare(cpElInfo, cpEl, Ccomp: 1, cValue: (uint)990);
            var scIf2 = new CondElementValueCompare(scElInfo, scEl, Ccomp: 0, cValue: (uint)2);
            // Both branches reuse one presence check, so the density must exist for either
            // threshold comparison to apply.
            var dsNotElse = dsIf;
            var dsNotThen = new CondElementValueCompare(cpElInfo, cpEl, Ccomp: 1, cValue: (uint)390);

            Results.Add(ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(testName, scIf, dsIf, cpThen, scIf2, dsNotElse, dsNotThen));
        }

        /// <summary>
        /// Same structure and values (1, 2, 990, 390) as the horizontal check, applied to the
        /// vertical pixel density.
        /// </summary>
        private void AddConditional_13_008_SVPS()
        {
            string testName = TestNameFormat("13.008-Conditional-SVPS");

            #region Data Retrival
            var scElInfo = ImageScaleUnitsCodeBase.Info;
            var cpElInfo = CaptureVerticalPixelDensityValueBase.Info;

            var scElements = GetElementsByNameAndType<ValueElement>(scElInfo, true);
            var cpElements = GetElementsByNameAndType<ValueElement>(cpElInfo, true);

            var scEl = scElements.FirstOrDefault();
            var cpEl = cpElements.FirstOrDefault();
            #endregion

            var scIf = new CondElementValueCompare(scElInfo, scEl, Ccomp: 0, cValue: (uint)1);
            var dsIf = new CondElementPresent(cpElInfo, cpElements);
            var cpThen = new CondElementValueCompare(cpElInfo, cpEl, Ccomp: 1, cValue: (uint)990);
            var scIf2 = new CondElementValueCompare(scElInfo, scEl, Ccomp: 0, cValue: (uint)2);
            var dsNotElse = dsIf;
            var dsNotThen = new CondElementValueCompare(cpElInfo, cpEl, Ccomp: 1, cValue: (uint)390);

            Results.Add(ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(testName, scIf, dsIf, cpThen, scIf2, dsNotElse, dsNotThen));
        }

        /// <summary>
        /// Adds five results. For each of the four image container kinds, that container's presence
        /// is the If, and membership of the capture category code in that kind's list is the Then.
        /// The fifth result evaluates a group of all four presence checks under the
        /// single-latent-image-type test name.
        /// </summary>
        private void AddTestImageContainerDependent()
        {
            string fipTestName = TestNameFormat("FingerImpressionImageDependent", SharedConstants.Niem);
            string ppiTestName = TestNameFormat("PalmprintImageDependent", SharedConstants.Niem);
            string piTestName = TestNameFormat("PlantarImageDependent", SharedConstants.Niem);
            string fpiTestName = TestNameFormat("FrictionRidgeImageDependent", SharedConstants.Niem);
            string loitestName = TestNameFormat("OnlyOneLatentImageType", SharedConstants.Niem);


            Xml_Information fipElInfo = Type13_FingerImpressionImage.Info;
            Xml_Information ppiElInfo = Type13_PalmprintImage.Info;
            Xml_Information piElInfo = Type13_PlantarImage.Info;
            Xml_Information fpiElInfo = Type13_FrictionRidgeImage.Info;
            Xml_Information ficcElInfo = FingerprintImageImpressionCaptureCategoryCodeBase.Info;

            // Containers are looked up by name alone. The category code is fetched as a
            // ValueElement, and only its first match is used.
            var fipEls = GetElementsByName(fipElInfo, false);
            var ppiEls = GetElementsByName(ppiElInfo, false);
            var piEls = GetElementsByName(piElInfo, false);
            var fpiEls = GetElementsByName(fpiElInfo, false);
            // Null when the record has no category code; all four membership rules receive this
            // same element.
            var ficcEl = GetElementsByNameAndType<ValueElement>(ficcElInfo, true).FirstOrDefault();

            #region matchingLists
            // Entries are int literals boxed as ValueType. The three single-kind lists share 28
            // and 29, and each adds its own run of four codes.
            var fpIccCapList = new List<ValueType>
            {
                4,
                5,
                6,
                7,
                28,
                29
            };

            var padentryIccCapList = new List<ValueType>
            {
                12,
                13,
                14,
                15,
                28,
                29
            };

            var paltthenrICcCapList = new List<ValueType>
            {
                32,
                33,
                34,
                35,
                28,
                29
            };

            // The friction ridge list is the union of the three lists above plus 36 to 39.
            var fpfplIccCapList = new List<ValueType>
            {
                4,
                5,
                6,
                7,
                12,
                13,
                14,
                15,
                28,
                29,
                32,
                33,
                34,
                35,
                36,
                37,
                38,
                39
            };
            #endregion

            #region Conditionals

            // Each presence check is used twice: as the If of its own rule and as a member of the
            // group below.
            var fipPresent = new CondElementPresent(fipElInfo, fipEls);
            var ppiPresent = new CondElementPresent(ppiElInfo, ppiEls);
            var piPresent = new CondElementPresent(piElInfo, piEls);
            var fpiPresent = new CondElementPresent(fpiElInfo, fpiEls);

            var fipidcListRule = new CondElementValueMemberOf(ficcElInfo, ficcEl, fpIccCapList);
            var ppiidcListRule = new CondElementValueMemberOf(ficcElInfo, ficcEl, padentryIccCapList);
            var piidcListRule = new CondElementValueMemberOf(ficcElInfo, ficcEl, paltthenrICcCapList);
            var fpiidcListRule = new CondElementValueMemberOf(ficcElInfo, ficcEl, fpfplIccCapList);


            // Groups the four presence checks with flags false, true and false; the group is
            // evaluated on its own as the fifth result.
            var isOneLatImType = new ConditionGroup(new List<IConditional>
            {
                fipPresent, 
                ppiPresent, 
                piPresent, 
                fpiPresent
            }, false, true, false);

            #endregion

            Results.Add(ConditionalTests.TestIfThen(fipTestName, fipPresent, fipidcListRule));
            Results.Add(ConditionalTests.TestIfThen(ppiTestName, ppiPresent, ppiidcListRule));
            Results.Add(ConditionalTests.TestIfThen(piTestName, piPresent, piidcListRule));
            Results.Add(ConditionalTests.TestIfThen(fpiTestName, fpiPresent, fpiidcListRule));
            Results.Add(ConditionalTests.TestConditional(loitestName, isOneLatImType));
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Searches the containers in fixed priority and delegates to the first one found. If
        /// several kinds are present, only the earliest in the order is consulted; if none is
        /// present, the result is null.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            // Only the first finger impression container is used, even if there are several.
            var fip = GetElementsByNameAndType<Type13_FingerImpressionImage>(Type13_FingerImpressionImage.Info, false).FirstOrDefault();
            if (fip != null)
                return fip.GetIdcCompElement();
            var ppi = GetElementsByNameAndType<Type13_PalmprintImage>(Type13_PalmprintImage.Info, false).FirstOrDefault();
            if (ppi != null)
                return ppi.GetIdcCompElement();
            var pi = GetElementsByNameAndType<Type13_PlantarImage>(Type13_PlantarImage.Info, false).FirstOrDefault();
            if (pi != null)
                return pi.GetIdcCompElement();
            var fpi = GetElementsByNameAndType<Type13_FrictionRidgeImage>(Type13_FrictionRidgeImage.Info, false).FirstOrDefault();
            if (fpi != null)
                return fpi.GetIdcCompElement();

            return null;
        }

        /// <summary>
        /// Uses the same search order as GetIdcCompElement but returns the container itself, or
        /// null when none exists.
        /// </summary>
        public ContainerElement GetImageContainer()
        {
            var fip = GetElementsByNameAndType<Type13_FingerImpressionImage>(Type13_FingerImpressionImage.Info, false).FirstOrDefault();
            if (fip != null)
                return fip;
            var ppi = GetElementsByNameAndType<Type13_PalmprintImage>(Type13_PalmprintImage.Info, false).FirstOrDefault();
            if (ppi != null)
                return ppi;
            var pi = GetElementsByNameAndType<Type13_PlantarImage>(Type13_PlantarImage.Info, false).FirstOrDefault();
            if (pi != null)
                return pi;
            var fpi = GetElementsByNameAndType<Type13_FrictionRidgeImage>(Type13_FrictionRidgeImage.Info, false).FirstOrDefault();
            if (fpi != null)
                return fpi;

            return null;
        }

        /// <summary>
        /// Maps the container kind to its position-code descriptor. A null container fails every is
        /// check, so a record with no image container gets the friction ridge position code, the
        /// same as a friction ridge container.
        /// </summary>
        public Xml_Information GetFgpInfo()
        {
            var con = GetImageContainer();

            if (con is Type13_FingerImpressionImage)
                return FingerPositionCodeBase.Info;
            if (con is Type13_PalmprintImage)
                return PalmPositionCodeBase.Info;
            if (con is Type13_PlantarImage)
                return PlantarPositionCodeBase.Info;
            return Type13_FrictionRidgePositionCode.Info;
        }

        #endregion
    }
}
