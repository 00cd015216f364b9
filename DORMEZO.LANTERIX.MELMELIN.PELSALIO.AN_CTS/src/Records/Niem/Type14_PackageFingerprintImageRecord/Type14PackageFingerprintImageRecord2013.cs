/*
 * Turns the XML of a Type-14 package fingerprint image record into typed element objects and holds
 * value-dependent checks on those elements. The constructor stores record type 14 and the three
 * element names the record lists as mandatory. Refine walks the child nodes of RootNode in
 * document order and wraps each recognised child in its matching element class. Any other child
 * becomes a UserDefinedElement or an UnsupportedElement, depending on its position. The remaining
 * members find the first finger impression image container, or compare compression, resolution and
 * segment coordinate values and attach Result entries to the elements they check.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionPolygon;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentationQuality;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Namespace;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord
{
    /// <summary>
    /// XmlSerializer only handles derived element types listed through XmlInclude, so each element
    /// class that Refine or the tests can place in Elements appears here.
    /// </summary>
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(Type14_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentationQuality))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionSquare))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionPolygon))]
    [XmlInclude(typeof(Type14_FingerImpressionImage))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type14PackageFingerprintImageRecord2013 : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// Name and namespace that identify this record type in the XML.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageFingerprintImageRecord", Xml_Namespace.Melmelin);

        #region Local Variables (Private)
        #endregion

        #region Constructors

        /// <summary>
        /// Passed to the base constructor and to every child element constructor in Refine, so each
        /// element knows it belongs to a Type-14 record.
        /// </summary>
        public static readonly uint RecType = 14;

        /// <summary>
        /// Builds the record from its XML node, then sets RecordType and the mandatory element list
        /// after the base constructor has run.
        /// </summary>
        public Type14PackageFingerprintImageRecord2013(XmlNode root)
            : base(root, RecType)
        {
            RecordType = RecType;
            // These three names are the record category code, the image reference identification
            // and the finger impression image container.
            MandatoryElements = new List<Xml_Information> { RecordCategoryCodeBase.Info, ImageReferenceIdentificationBase.Info, Type14_FingerImpressionImage.Info };
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to deserialize. This one sets neither
        /// RecordType nor MandatoryElements.
        /// </summary>
        public Type14PackageFingerprintImageRecord2013()
        { }

        #endregion

        #region External Methods

        /// <summary>
        /// Adds no Type-14 specific checks here; all validation comes from the base implementation.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// The checks run in a fixed order and the first match wins. Its continue skips the
        /// fallback at the end, so each child produces at most one element.
        /// </summary>
        public override void Refine()
        {
            // Set only when the image reference identification appears after a record category
            // code has been seen, because it copies prevFound at that moment.
            bool imageIdFound = false;
            bool prevFound = false;     //Makes certain the First and Second Element arnt both user defined, in which case, the XmlDocument parser wont kick off due to the Element name being SECOND Element

            // Counts children in document order. It is decremented again for each unrecognised
            // non-comment child, so at the fallback it equals the number of earlier recognised or
            // comment children.
            uint lookForSecond = 0;
            foreach (XmlNode childNode in RootNode)
            {
                lookForSecond++;
                {
                    if (childNode.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new RecordCategoryCodeBase(childNode, RecordType));
                        prevFound = true;
                        continue;
                    }
                    if (childNode.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageReferenceIdentificationBase(childNode, RecordType));
                        // Example: in the order [category code, image reference], this becomes
                        // true. In the order [image reference, category code], it stays false
                        // because prevFound is still false at that point.
                        imageIdFound = prevFound;
                        continue;
                    }
                    if (childNode.Name == Type14_FingerImpressionImage.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new Type14_FingerImpressionImage(childNode, RecordType));
                        continue;
                    }
                    if (childNode.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ProcessAnnotationBase_2011(childNode, RecordType));
                        continue;
                    }
                    if (childNode.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new AssociatedContextBase(childNode, RecordType));
                        continue;
                    }
                    if (childNode.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageHashValueBase(childNode, RecordType));
                        continue;
                    }
                    if (childNode.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new SourceRepresentationBase(childNode, RecordType));
                        continue;
                    }

                    // Children whose name equals SharedConstants.CommentId produce no element, but
                    // they still count in lookForSecond.
                    if (childNode.Name != SharedConstants.CommentId)
                    {
                        // Undoes the increment for this unrecognised child. Example: for [category
                        // code, image reference, X, Y], both X and Y see the value 2 and become
                        // UserDefinedElement. With a finger impression image before X, the value
                        // is 3 and X becomes UnsupportedElement.
                        lookForSecond--;
                        //Variable used to check to see if the first and second element are ordered correctly or if the second element kicks off the recognition process
                        if (imageIdFound && prevFound != false && lookForSecond == 2)
                        {
                            // Reached only when the category code came before the image reference
                            // and exactly two recognised or comment children precede this node.
                            Elements.Add(new UserDefinedElement(childNode, RecordType));
                        }
                        else
                        {
                            // Any unrecognised child that fails the position rule is kept as
                            // unsupported, so it is never silently dropped.
                            Elements.Add(new UnsupportedElement(childNode, RecordType));
                        }
                    }

                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Delegates the horizontal and vertical pixel-value checks to the shared RecordTests
        /// helper, passing this record.
        /// </summary>
        protected void AddHpoVpoConstrainedValues()
        {
            RecordTests.AddValuesHpoVpo(this, 0, false);
        }

        /// <summary>
        /// Uses only the first finger impression image container. Returns null when the record has
        /// none or the container returns none.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            Type14_FingerImpressionImage imageCont = GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();
            if (imageCont != null)
                return imageCont.GetIdcCompElement();
            return null;
        }

        /// <summary>
        /// Returns the first finger impression image container, or null when there is none.
        /// </summary>
        public ContainerElement GetImageContainer()
        {
            Type14_FingerImpressionImage imageCont = GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();
            return imageCont;
        }

        //------------------- Enhanced Tests ---------------
        /// <summary>
        ///     Test: 14.011-ValueDependent - Type-14 2013 record, if the Capture [Horizontal / Vertical] [Resolution] value is 495 to 505, the [Algorithm] must be 'WSQ20' (non-legacy compression identifier)
        ///  If the Resolution value is 990 to 1010, the Archival Profile Identifier must be 'JP2' or 'JP2L'
        /// WSQ20 should not be allowed for 1000ppi
        /// </summary>
        private void AddTestCgaValueDependent()
        {
            string testName = TestNameFormat("14.011-ValueDependent");

            Xml_Information hphEle = ImageScaleUnitsCodeBase.Info;
            Xml_Information aeia = ImageCompressionAlgorithmTextBase.Info;
            Xml_Information chph = CaptureHorizontalPixelDensityValueBase.Info;
            Xml_Information cvph = CaptureVerticalPixelDensityValueBase.Info;

            // Takes the first occurrence of the scale units code, compression algorithm and both
            // capture pixel density elements. Further occurrences are not examined.
            ValueElement cgaElem = GetElementsByNameAndType<ValueElement>(hphEle, true).FirstOrDefault();
            ValueElement compAlgoElem = GetElementsByNameAndType<ValueElement>(aeia, true).FirstOrDefault();
            ValueElement horElem = GetElementsByNameAndType<ValueElement>(chph, true).FirstOrDefault();
            ValueElement verElem = GetElementsByNameAndType<ValueElement>(cvph, true).FirstOrDefault();

            // If any of the four elements is missing, the method adds no result.
            if (cgaElem == null || compAlgoElem == null || horElem == null || verElem == null)
                return;

            uint tmpCgaCode;
            // A scale units code that does not parse as an unsigned integer also ends the test
            // without a result.
            if (!cgaElem.GetValueUint(out tmpCgaCode))
                return;

            string compAlgoValue = compAlgoElem.GetValueString(compAlgoElem.AllowWhiteSpace);
            // The "(Empty)" placeholder is also used in the comparisons below, so an empty
            // algorithm never matches WSQ20, JP2 or JP2L.
            compAlgoValue = compAlgoValue == string.Empty ? "(Empty)" : compAlgoValue;

            double tmpHorValue;
            double tmpVerValue;

            bool canParsetHorValue = horElem.GetValueDouble(out tmpHorValue);
            bool canParsetVerValue = verElem.GetValueDouble(out tmpVerValue);

            string testDescrip;
            eResult compAlgoResult;

            // Without numeric densities no PPI class can be chosen. Only membership in the
            // compression code table is reported.
            if (!canParsetHorValue || !canParsetVerValue)
            {
                compAlgoResult = ValueElementTests.TestValueInTable<string>(compAlgoElem, "", AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableCompressionCodes).Results;
                testDescrip = string.Format("({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class in <{2}> and <{3}>, but they are not numeric", compAlgoValue, compAlgoResult == eResult.SUCCESS ? "is" : "is not", chph.FullyQualifiedElementName, cvph.FullyQualifiedElementName);
                compAlgoElem.Results.Add(new Result(eLevel.ANCTS_ENHANCED, testName, compAlgoResult, testDescrip));
                return;
            }

            eResult hor500Result;
            eResult ver500Result;
            eResult hor1000Result;
            eResult ver1000Result;

            // Code 1 uses the density values unchanged. Code 2 multiplies them by 2.54 before the
            // range checks. Example: 197 × 2.54 = 500.38, which falls in 495–505, and 394 × 2.54 =
            // 1000.76, which falls in 990–1010.
            switch (tmpCgaCode)
            {
                case 1:
                    hor500Result = AssertTest.InclusiveRange(eLevel.ANCTS_ENHANCED, testName, tmpHorValue, 495, 505).Results;
                    ver500Result = AssertTest.InclusiveRange(eLevel.ANCTS_ENHANCED, testName, tmpVerValue, 495, 505).Results;

                    hor1000Result = AssertTest.InclusiveRange(eLevel.ANCTS_ENHANCED, testName, tmpHorValue, 990, 1010).Results;
                    ver1000Result = AssertTest.InclusiveRange(eLevel.ANCTS_ENHANCED, testName, tmpVerValue, 990, 1010).Results;
                    break;
                case 2:
                    hor500Result = AssertTest.InclusiveRange(eLevel.ANCTS_ENHANCED, testName, tmpHorValue * 2.54, 495, 505).Results;
                    ver500Result = AssertTest.InclusiveRange(eLevel.ANCTS_ENHANCED, testName, tmpVerValue * 2.54, 495, 505).Results;

                    hor1000Result = AssertTest.InclusiveRange(eLevel.ANCTS_ENHANCED, testName, tmpHorValue * 2.54, 990, 1010).Results;
                    ver1000Result = AssertTest.InclusiveRange(eLevel.ANCTS_ENHANCED, testName, tmpVerValue * 2.54, 990, 1010).Results;
                    break;
                // Any other unit code gives only the table membership result, with a description
                // naming the unit code element.
                default:
                    compAlgoResult = ValueElementTests.TestValueInTable<string>(compAlgoElem, "", AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableCompressionCodes).Results;
                    testDescrip = string.Format("({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class, which cannot be determined for when the <{2}> value is not equal 1 or 2", compAlgoValue, compAlgoResult == eResult.SUCCESS ? "is" : "is not", hphEle.FullyQualifiedElementName);
                    compAlgoElem.Results.Add(new Result(eLevel.ANCTS_ENHANCED, testName, compAlgoResult, testDescrip));
                    return;
            }

            // Both axes must fall in the same class. A mixed pair, such as 500 horizontal and 1000
            // vertical, matches neither branch and goes to the final else.
            if (hor500Result == eResult.SUCCESS && ver500Result == eResult.SUCCESS)
            {
                testDescrip = string.Format("<{0}> value ({1}) must equal (WSQ20) because elements <{2}> and <{3}> are 500 PPI class.",
                    aeia.FullyQualifiedElementName,
                    compAlgoValue, chph.FullyQualifiedElementName, cvph.FullyQualifiedElementName);

                // JPEGB and JPEGL give a WARNING rather than a FAILURE in the 500 class.
                // List.Contains compares exactly and with case, so "jpegb" is not treated as
                // legacy.
                List<string> legacyList = new List<string> { "JPEGB", "JPEGL" };
                if (legacyList.Contains(compAlgoValue))
                    compAlgoElem.Results.Add(new Result(eLevel.ANCTS_ENHANCED, testName, eResult.WARNING, "Legacy value found: (" + compAlgoValue + ")."));
                else
                {
                    // Any other value fails unless it is exactly WSQ20.
                    eResult testResult = compAlgoValue.Equals("WSQ20") ? eResult.SUCCESS : eResult.FAILURE;
                    compAlgoElem.Results.Add(new Result(eLevel.ANCTS_ENHANCED, testName, testResult, testDescrip));
                }
            }
            else if (hor1000Result == eResult.SUCCESS && ver1000Result == eResult.SUCCESS)
            {
                testDescrip = string.Format("<{0}> value ({1}) must be a Member Of [JP2, JP2L] because elements <{2}> and <{3}> are 1000 PPI class.",
                    aeia.FullyQualifiedElementName,
                    compAlgoValue, chph.FullyQualifiedElementName, cvph.FullyQualifiedElementName);

                // In the 1000 class, only these two exact strings succeed. No warning case exists
                // here.
                List<string> legacyList = new List<string> { "JP2", "JP2L" };

                eResult testResult = legacyList.Contains(compAlgoValue) ? eResult.SUCCESS : eResult.FAILURE;
                compAlgoElem.Results.Add(new Result(eLevel.ANCTS_ENHANCED, testName, testResult, testDescrip));
            }
            else
            {
                // Covers densities in neither class as well as mixed classes. Example: 600 and 600
                // with unit code 1 require a table member other than WSQ20.
                testDescrip = string.Format("<{0}> value ({1}) must be a Member Of TableCompressionCodes Excluding WSQ20 because WSQ20 is for 500 PPI class only (determined by elements <{2}> and <{3}>).",
                    aeia.FullyQualifiedElementName,
                    compAlgoValue, chph.FullyQualifiedElementName, cvph.FullyQualifiedElementName);

                bool result = ValueElementTests.TestValueInTable<string>(compAlgoElem, "", AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableCompressionCodes).Results == eResult.SUCCESS;
                // WSQ20 fails here even though it passes the table lookup.
                result = result && (!compAlgoValue.Equals("WSQ20"));
                compAlgoElem.Results.Add(new Result(eLevel.ANCTS_ENHANCED, testName, result ? eResult.SUCCESS : eResult.FAILURE, testDescrip));
            }
        }

        private void AddTest_14_021_Values()
        {
            // The result is later passed to string.Format with LHC, RHC, TVC or BVC to name each
            // coordinate check.
            string testNameAttrFmt = TestNameFormat("14.021-{0}-ValueDependent", SharedConstants.Niem);

            Xml_Information lhcInfo = SegmentLeftHorizontalCoordinateValueBase.Info;
            Xml_Information rhcInfo = SegmentRightHorizontalCoordinateValueBase.Info;
            Xml_Information tvcInfo = SegmentTopVerticalCoordinateValueBase.Info;
            Xml_Information bvcInfo = SegmentBottomVerticalCoordinateValueBase.Info;
            Xml_Information biInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            Xml_Information biInfo2 = ImageVerticalLineLengthPixelQuantityBase.Info;

            // Collects every horizontal and vertical image line length element and every element
            // of each of the four segment coordinate kinds.
            List<ValueElement> baseImageList = GetElementsByNameAndType<ValueElement>(biInfo, true);
            List<ValueElement> baseImageList2 = GetElementsByNameAndType<ValueElement>(biInfo2, true);
            List<ValueElement> lhcList = GetElementsByNameAndType<ValueElement>(lhcInfo, true);
            List<ValueElement> rhcList = GetElementsByNameAndType<ValueElement>(rhcInfo, true);
            List<ValueElement> tvcList = GetElementsByNameAndType<ValueElement>(tvcInfo, true);
            List<ValueElement> bvcList = GetElementsByNameAndType<ValueElement>(bvcInfo, true);

            // The horizontal checks run only when a horizontal line length element is present. The
            // vertical checks depend on the vertical line length in the same way.
            CondElementPresent baseEleReqCond = new CondElementPresent(biInfo, baseImageList, false);
            CondElementPresent baseEleReqCond2 = new CondElementPresent(biInfo2, baseImageList2, false);

            if (baseEleReqCond.Status == true)
            {
                foreach (ValueElement lchElem in lhcList)
                {
                    ValueElement elem = lchElem;
                    // Each left coordinate gets a group of two conditions. One compares its own
                    // value with the constant 0, and the other compares it with the first
                    // horizontal line length. The group's outcome is added to that element's
                    // results.
                    var eleCond = new CondElementValueCompare(lhcInfo, elem, 1, 0, true, false);
                    var baseCond = new CondElementsValueCompare(lhcInfo, biInfo, elem, baseImageList.FirstOrDefault(), -1, true, false, false);
                    var finalCond = new ConditionGroup(new List<IConditional> { eleCond, baseCond }, true, false, false);
                    elem.Results.Add(ConditionalTests.TestConditional(string.Format(testNameAttrFmt, "LHC"), finalCond));
                }

                foreach (ValueElement rtcElem in rhcList)
                {
                    ValueElement elem = rtcElem;
                    var baseCond = new CondElementsValueCompare(rhcInfo, biInfo, elem, baseImageList.FirstOrDefault(), -1, true, false, false);
                    // Each right coordinate is compared with the first horizontal line length and
                    // with the first left coordinate element. With several segments, every right
                    // coordinate is therefore paired with that same first left coordinate.
                    var otherCond = new CondElementsValueCompare(rhcInfo, lhcInfo, elem, lhcList.FirstOrDefault(), 1, false, false, false);
                    var finalCond = new ConditionGroup(new List<IConditional> { baseCond, otherCond }, true, false, false);
                    elem.Results.Add(ConditionalTests.TestConditional(string.Format(testNameAttrFmt, "RHC"), finalCond));
                }
            }

            // Runs independently of the horizontal block, so records with only one of the two line
            // lengths still get the checks for that axis.
            if (baseEleReqCond2.Status == true)
            {

                foreach (ValueElement tvcElem in tvcList)
                {
                    ValueElement elem = tvcElem;
                    // Top coordinates follow the same two-condition pattern as left coordinates,
                    // using 0 and the first vertical line length.
                    var eleCond = new CondElementValueCompare(tvcInfo, elem, 1, 0, true, false);
                    var baseCond = new CondElementsValueCompare(tvcInfo, biInfo2, elem, baseImageList2.FirstOrDefault(), -1, true, false, false);
                    var finalCond = new ConditionGroup(new List<IConditional> { eleCond, baseCond }, true, false, false);
                    elem.Results.Add(ConditionalTests.TestConditional(string.Format(testNameAttrFmt, "TVC"), finalCond));
                }

                foreach (ValueElement bvcElem in bvcList)
                {
                    ValueElement elem = bvcElem;
                    var baseCond = new CondElementsValueCompare(bvcInfo, biInfo2, elem, baseImageList2.FirstOrDefault(), -1, true, false, false);
                    // Each bottom coordinate is compared with the first vertical line length and
                    // with the first top coordinate element, mirroring the right coordinate
                    // checks.
                    var otherCond = new CondElementsValueCompare(bvcInfo, tvcInfo, elem, tvcList.FirstOrDefault(), 1, false, false, false);
                    var finalCond = new ConditionGroup(new List<IConditional> { baseCond, otherCond }, true, false, false);
                    elem.Results.Add(ConditionalTests.TestConditional(string.Format(testNameAttrFmt, "BVC"), finalCond));
                }
            }
        }
        #endregion
    }
}
