/*
 * Models and validates a Type-14 fingerprint image record read from XML. The XML-root constructor
 * records the record type and the three elements the record requires. Refine walks the root's
 * child nodes, wraps each one in a typed element chosen by qualified name, and sorts unknown nodes
 * into user-defined or undefined by their position. Test then runs the base checks, presence and
 * cardinality checks, and the shared record and image tests. It ends with two record-specific
 * checks that attach their results to the compression-algorithm element and to the
 * segment-coordinate elements. GetImageContainer and GetIdcCompElement give callers the first
 * finger impression image element, or what that element returns.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageFingerMissing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentationQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentPositionPolygon;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentPositionSquare;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14
{
    /// <summary>
    /// XmlInclude registers each derived element type that can sit in the record's element list, so
    /// XmlSerializer can write and read those elements by their concrete types.
    /// </summary>
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionPolygon))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(Type14_FingerImpressionImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(Type14_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionSquare))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentationQuality))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    public class Type14PackageFingerprintImageRecord: RecordElement
    { 
        /// <summary>
        /// Qualified name and namespace of the record's own element; Refine hands it to
        /// UndefinedElement for child nodes it cannot place.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageFingerprintImageRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// Record type 14, passed to the base constructor and to every child element that Refine
        /// builds.
        /// </summary>
        public static readonly uint RecType = 14;

        public Type14PackageFingerprintImageRecord(System.Xml.Linq.XElement root)
            : base(root, RecType)
        {
            RecordType = RecType;

            // The record requires the category code, the image reference identification and the
            // finger impression image.
            MandatoryElements = new List<Xml_Information>{RecordCategoryCodeBase.Info, ImageReferenceIdentificationBase.Info, Type14_FingerImpressionImage.Info };
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one sets no root node, no record
        /// type and no mandatory list.
        /// </summary>
        public Type14PackageFingerprintImageRecord()
        {
        }

        public override void Refine()
        {
            // iric records that a category code has been seen. irni copies iric at the moment an
            // image reference identification appears, so it is true only when that element came
            // after a category code.
            bool iric = false;
            bool irni = false;
            // cnt counts matched nodes and comment nodes. An unmatched node undoes its own
            // increment, so cnt never counts unknown nodes.
            int cnt = 0;
            foreach (var subNode in RootNode.Elements())
            {
                cnt++;
                // Each recognized node is wrapped and appended in document order. Repeated
                // elements are all kept, and their counts are left to the cardinality test.
                if (subNode.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(subNode, RecordType));
                    iric = true;
                }
                else if (subNode.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(subNode, RecordType));
                    irni = iric;
                }
                else if (subNode.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() == Type14_FingerImpressionImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerImpressionImage(subNode, RecordType));
                }
                else if (subNode.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    cnt--;
                    // Trace: a category code (cnt 1), then an image reference (cnt 2, irni true),
                    // then an unknown node, which raises cnt to 3 and lowers it back to 2, so it
                    // becomes a UserDefinedElement. Further unknown nodes directly after it also
                    // stay at 2. Once another recognized node or a comment lifts cnt to 3, later
                    // unknown nodes become UndefinedElement. A comment before the first two nodes
                    // has the same effect.
                    if (iric && irni && cnt == 2)
                        Elements.Add(new UserDefinedElement(subNode, RecordType));
                    else
                    {
                        Elements.Add(new UndefinedElement(subNode, Info, RecordType));
                    }
                }
            }
        }

        public override void Test()
        {
            // The base checks run first. Mandatory presence, cardinality and the conditional
            // record tests append their results to Results, in the order listed here.
            base.Test();
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.AddRange(RecordTests.TestElementsConditionalRecs13And14(this));
            Results.AddRange(RecordTests.TestHllVllDependentValuesRecs13And14(this));
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            // This is a virtual hook, so a derived record can replace the HPO/VPO value check;
            // this class passes 0.
            AddHpoVpoConstrainedValues();
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            // Each of these image metadata comparisons reports under the same label, "Matches
            // Image Metadata".
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");
            // The image-present checks are tied to the finger impression image, and the
            // code-dependent check is keyed on Type14_FingerMissingCode.
            RecordTests.AddTestsImagePresentConditional(this, Type14_FingerImpressionImage.Info, false);
            RecordTests.AddTestsImageCondCodeDependent(this, Type14_FingerImpressionImage.Info, Type14_FingerMissingCode.Info);
            // The two record-specific checks run last and add results to individual elements, not
            // to Results.
            AddTestCgaValueDependent();
            AddTest_14_021_Values();
        }

        public ContainerElement GetImageContainer()
        {
            // Returns null when the record holds no finger impression image element.
            return GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();
        }

        protected virtual void AddHpoVpoConstrainedValues()
        {
            RecordTests.AddValuesHpoVpo(this, 0);
        }

        private void AddTestCgaValueDependent()
        {
            // Checks the compression algorithm text against the pixel-density class given by the
            // horizontal and vertical capture densities and their units code. Each path adds at
            // most one L2 result, always to the compression element.
            var testName = TestNameFormat("14.011-ValueDependent");
            var ipun = ImageScaleUnitsCodeBase.Info;
            var ica = ImageCompressionAlgorithmTextBase.Info;
            var chpd = CaptureHorizontalPixelDensityValueBase.Info;
            var cvpd = CaptureVerticalPixelDensityValueBase.Info;

            // Only the first element of each name is used; any others are ignored here.
            var ipunElement = GetElementsByNameAndType<ValueElement>(ipun).FirstOrDefault();
            var icaElement = GetElementsByNameAndType<ValueElement>(ica).FirstOrDefault();
            var chpdElement = GetElementsByNameAndType<ValueElement>(chpd).FirstOrDefault();
            var cvpdElement = GetElementsByNameAndType<ValueElement>(cvpd).FirstOrDefault();

            // If any of the four elements is missing, or the units code does not read as an
            // unsigned integer, no result is added at all.
            if (ipunElement == null || icaElement == null || chpdElement == null || cvpdElement == null)
                return;
            uint ipunValue;
            if (!ipunElement.GetValueUint(out ipunValue)) return;

            string icaValue = icaElement.GetValueString(icaElement.AllowWhiteSpace);
            // The "(Empty)" substitute shows up in messages, and it is also the text that the
            // membership comparisons below receive.
            if (icaValue == string.Empty)
                icaValue = "(Empty)";

            double chpdValue;
            double cvpdValue;
            bool chpdCompare = chpdElement.GetValueDouble(out chpdValue);
            bool cvpdCompare = cvpdElement.GetValueDouble(out cvpdValue);

            // When either density does not parse as a number, the class cannot be found, so only
            // membership in the compression table is reported.
            if (!chpdCompare || !cvpdCompare)
            {
                var testValueCga = ValueElementTests.TestValueInTable(icaElement, string.Empty, AnsiPelsalioTables2011.TableCompressionCodes);
                var msgOutNotComparable = string.Format("({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class in <{2}> and <{3}>, but they are not numeric", icaValue, testValueCga.Results == eResult.Ok ? "is" : "is not", chpd.FullyQualifiedElementName, cvpd.FullyQualifiedElementName);
                icaElement.Results.Add(new Result(eLevel.L2, testName, testValueCga.Results, msgOutNotComparable));
                return;
            }
            
            eResult testRhc;
            eResult testRvc;
            eResult testRhc1000;
            eResult testRvc1000;
            switch (ipunValue)
            {
                // Units code 1: densities are compared as given. Both in 495–505 makes the 500
                // class, and both in 990–1010 makes the 1000 class.
                case 1:
                    testRhc = AssertTest.InclusiveRange(eLevel.L2,testName,chpdValue, 495, 505).Results;
                    testRvc = AssertTest.InclusiveRange(eLevel.L2, testName, cvpdValue, 495, 505).Results;
                    testRhc1000 = AssertTest.InclusiveRange(eLevel.L2, testName, chpdValue, 990, 1010).Results;
                    testRvc1000 = AssertTest.InclusiveRange(eLevel.L2, testName, cvpdValue, 990, 1010).Results;
                    break;
                // Units code 2: each density is multiplied by 2.54 before the same ranges are
                // applied. For example, 197 gives 500.38 (500 class) and 394 gives 1000.76 (1000
                // class).
                case 2:
                    testRhc =
                        AssertTest.InclusiveRange(eLevel.L2, testName, chpdValue * 2.54, 495, 505).Results;
                    testRvc =
                        AssertTest.InclusiveRange(eLevel.L2, testName, cvpdValue * 2.54, 495, 505).Results;
                    testRhc1000 =
                        AssertTest.InclusiveRange(eLevel.L2, testName, chpdValue * 2.54, 990, 1010).Results;
                    testRvc1000 =
                        AssertTest.InclusiveRange(eLevel.L2, testName, cvpdValue * 2.54, 990, 1010).Results;
                    break;
                // Any other units code leaves the class undetermined, so only table membership is
                // reported before returning.
                default:
                    var testValueCga = ValueElementTests.TestValueInTable(icaElement, string.Empty, AnsiPelsalioTables2011.TableCompressionCodes);
                    var msgOutIpunCodes = string.Format("({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class, which cannot be determined for when the <{2}> value is not equal 1 or 2", icaValue, testValueCga.Results == eResult.Ok ? "is" : "is not", ipun.FullyQualifiedElementName);
                    icaElement.Results.Add(new Result(eLevel.L2, testName, testValueCga.Results, msgOutIpunCodes));
                    return;

            }
            // The 500 class needs both axes in range. A mixed pair, such as horizontal 500 and
            // vertical 1000, matches neither class and falls to the final block.
            if (testRhc == eResult.Ok && testRvc == eResult.Ok)
            {
                var condMsg = string.Format(
                    "<{0}> value ({1}) must equal (WSQ20) because elements <{2}> and <{3}> are 500 PPI class.",
                    ica.FullyQualifiedElementName, icaValue, chpd.FullyQualifiedElementName,
                    cvpd.FullyQualifiedElementName);

                var excludeValues = new List<string>
                    {"JPEGB", "JPEGL"};
                // JPEGB and JPEGL produce only a Message-level result and skip the WSQ20
                // requirement.
                if (excludeValues.Contains(icaValue))
                {
                    icaElement.Results.Add(new Result(eLevel.L2, testName, eResult.Message,
                        "Legacy value found: (" + icaValue + ")."));
                    return;
                }
                // string.Equals is ordinal and case-sensitive, so "wsq20" gives Error.
                var condResult = icaValue.Equals("WSQ20") ? eResult.Ok : eResult.Error;
                icaElement.Results.Add(new Result(eLevel.L2, testName, condResult, condMsg));
                return;
            }
            // The 1000 class accepts only an exact JP2 or JP2L.
            if (testRhc1000 == eResult.Ok && testRvc1000 == eResult.Ok)
            {
                var condMsg = string.Format("<{0}> value ({1}) must be a Member Of [JP2, JP2L] because elements <{2}> and <{3}> are 1000 PPI class.", ica.FullyQualifiedElementName, icaValue, chpd.FullyQualifiedElementName, cvpd.FullyQualifiedElementName);
                var includeValues = new List<string> { "JP2", "JP2L" };
                var condResult = includeValues.Contains(icaValue) ? eResult.Ok : eResult.Error;
                icaElement.Results.Add(new Result(eLevel.L2, testName, condResult, condMsg));
                return;
            }
            {
                var condMsg = string.Format("<{0}> value ({1}) must be a Member Of TableCompressionCodes Excluding WSQ20 because WSQ20 is for 500 PPI class only (determined by elements <{2}> and <{3}>).", ica.FullyQualifiedElementName, icaValue, chpd.FullyQualifiedElementName, cvpd.FullyQualifiedElementName);
                var condResult = ValueElementTests.TestValueInTable(icaElement, string.Empty, AnsiPelsalioTables2011.TableCompressionCodes).Results == eResult.Ok && !icaValue.Equals("WSQ20");
                icaElement.Results.Add(new Result(eLevel.L2, testName, condResult ? eResult.Ok : eResult.Error, condMsg));
                return;
            }
        }

        private void AddTest_14_021_Values()
        {
            // Checks each segment coordinate against the image line lengths and against its
            // opposite edge. Results go onto each coordinate element, under names ending in LHC,
            // RHC, TVC or BVC.
            var condNameFormat = TestNameFormat("14.021-{0}-ValueDependent",
                SharedConstants.Niem);
            var slhc = SegmentLeftHorizontalCoordinateValueBase.Info;
            var srhc = SegmentRightHorizontalCoordinateValueBase.Info;
            var stvc = SegmentTopVerticalCoordinateValueBase.Info;
            var sbvc = SegmentBottomVerticalCoordinateValueBase.Info;
            var ihll = ImageHorizontalLineLengthPixelQuantityBase.Info;
            var ivll = ImageVerticalLineLengthPixelQuantityBase.Info;

            // All matching elements are gathered, but the comparisons take only the first
            // line-length element and the first LHC or TVC as reference.
            var hllElements = GetElementsByNameAndType<ValueElement>(ihll);
            var vllElements = GetElementsByNameAndType<ValueElement>(ivll);
            var lhcElements = GetElementsByNameAndType<ValueElement>(slhc);
            var rhcElements = GetElementsByNameAndType<ValueElement>(srhc);
            var tvcElements = GetElementsByNameAndType<ValueElement>(stvc);
            var bvcElements = GetElementsByNameAndType<ValueElement>(sbvc);

            // Horizontal coordinates are checked only when CondElementPresent reports an HLL
            // element; vertical ones only when a VLL element is present.
            var hllComp = new CondElementPresent(ihll, hllElements, false);
            var vllComp = new CondElementPresent(ivll, vllElements, false);
            if (hllComp.Status)
            {
                foreach (var lhcElement in lhcElements.ToList())
                {
                    var vlhc = lhcElement;
                    // Each LHC gets a group of two conditions: one on its own value, and one
                    // comparing it with the first HLL. The group's outcome is recorded on that
                    // LHC.
                    var testNotValLhc = new CondElementValueCompare(slhc, vlhc, 1, 0, true, false);
                                            // LHC < HLL
                    var testNumLhc = new CondElementsValueCompare(slhc, ihll, vlhc, hllElements.FirstOrDefault(), -1, true, false, false);
                    var condLhc = new ConditionGroup(
                        new List<IConditional>
                        {testNotValLhc, testNumLhc}, true, false, false);
                    vlhc.Results.Add(ConditionalTests.TestConditional(string.Format(condNameFormat, "LHC"), condLhc));
                }

                foreach (var rhcElement in rhcElements.ToList())
                {
                    var vrhc = rhcElement;
                    // RHC < HLL
                    var testLteRhc = new CondElementsValueCompare(srhc, ihll, vrhc, hllElements.FirstOrDefault(), -1, true,
                        false, false);
                    // RHC > LHC
                    var testLtRhc = new CondElementsValueCompare(srhc, slhc, vrhc,
                        lhcElements.FirstOrDefault(), 1, false, false, false);
                    var condRhc = new ConditionGroup(
                        new List<IConditional> { testLteRhc, testLtRhc }, true, false, false);
                    vrhc.Results.Add(ConditionalTests.TestConditional(string.Format(condNameFormat, "RHC"),
                        condRhc));
                }
            }
            
            // The vertical checks mirror the horizontal ones: TVC takes the place of LHC, BVC
            // takes the place of RHC, and VLL takes the place of HLL.
            if (vllComp.Status)
            {
                foreach (var tvcElement in tvcElements.ToList())
                {
                    var vtvc = tvcElement;
                    var testNotValTvc = new CondElementValueCompare(stvc, vtvc, 1, 0, true, false);
                    // TVC < VLL
                    var testNumTvc = new CondElementsValueCompare(stvc, ivll, vtvc, vllElements.FirstOrDefault(), -1, true, false, false); 
                    var condTvc = new ConditionGroup(new List<IConditional>{testNotValTvc, testNumTvc}, true, false, false);
                    vtvc.Results.Add(ConditionalTests.TestConditional(string.Format(condNameFormat, "TVC"),
                        condTvc));
                }

                foreach (var bvcElement in bvcElements.ToList())
                {
                    // BVC < VLL
                    var vbvc = bvcElement;
                    var testLteBvc = new CondElementsValueCompare(sbvc, ivll, vbvc, vllElements.FirstOrDefault(), -1, true,
                        false, false);
                    // BVC > TVC
                    var testBvc = new CondElementsValueCompare(sbvc, stvc, vbvc,
                        tvcElements.FirstOrDefault(), 1, false, false, false);
                    var condBvc = new ConditionGroup(new List<IConditional> { testLteBvc, testBvc }, true, false, false);
                    vbvc.Results.Add(ConditionalTests.TestConditional(string.Format(condNameFormat, "BVC"),
                        condBvc));
                }
            }
        }

        public ValueElement GetIdcCompElement()
        {
            // Delegates to the first finger impression image element and returns null when there
            // is none.
            var vel = GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false)
                .FirstOrDefault();
            return (vel != null) ? vel.GetIdcCompElement() : null;
        }
    }
}
