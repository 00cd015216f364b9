/*
 * Parses and checks a type-14 package fingerprint image record built from an XML node. The
 * XML-node constructor fixes the record type at 14 and names three mandatory child elements.
 * Refine walks the root node's children and turns each into a typed element object in Elements.
 * Test runs the base checks and then presence, cardinality, conditional, embedded-image and
 * value-dependent checks, adding outcomes to Results or to the Results of the element being
 * judged. Two getters hand out the first finger impression image, or what it exposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord
{
    /// <summary>
    ///   <para>The fingerprint image record is a package of records:</para>
    ///   <para> - 1 FingerImpressionImage.</para>
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type14_FingerImpressionImage))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode.Type14_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(FingerImpressionImage.FingerprintImageSegmentPositionSquare.Type14_FingerprintImageSegmentPositionSquare))]
    [XmlInclude(typeof(FingerImpressionImage.FingerprintImageSegmentationQuality.Type14_FingerprintImageSegmentationQuality))]
    [XmlInclude(typeof(FingerImpressionImage.FingerprintImageSegmentPositionPolygon.Type14_FingerprintImageSegmentPositionPolygon))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    public class Type14PackageFingerprintImageRecord : RecordElement
    {
        /// <summary>
        /// Element name and namespace of this record; Refine passes it to every UndefinedElement so
        /// an unrecognised child is reported against this record.
        /// </summary>
        public static NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information("PackageFingerprintImageRecord", NiemUtils.Xml_Namespace.Melmelin);

        /// <summary>
        /// Record type 14, handed to the base constructor and to every child element created in
        /// Refine.
        /// </summary>
        public static readonly uint RecType = 14;

        /// <summary>
        /// Both the base call and the assignment below use RecType, so the base object and this
        /// class agree on type 14 before MandatoryElements is set.
        /// </summary>
        public Type14PackageFingerprintImageRecord(XmlNode root) : base(root, RecType)
        {
            RecordType = RecType;
            // TestMandatoryElementsPresent in Test checks these three entries: record category
            // code, image reference identification and the finger impression image.
            MandatoryElements = new List<NiemUtils.Xml_Information>
                                    {
                                        RecordCategoryCodeBase.Info,
                                        ImageReferenceIdentificationBase.Info,
                                        Type14_FingerImpressionImage.Info
                                    };
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the type; on this path
        /// no root node is read and MandatoryElements stays unset.
        /// </summary>
        public Type14PackageFingerprintImageRecord() {}

        /// <summary>
        /// Runs after the children have been turned into elements; most checks below look elements
        /// up by name and type and attach results to those elements.
        /// </summary>
        public override void Test()
        {
            // Base checks run first, then record-level outcomes are appended to the same Results
            // list.
            base.Test();

            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());

            #region Conditionals

            // These shared routines take the record itself and cover rules common to record types
            // 13 and 14, including the dependence of values on the horizontal and vertical line
            // lengths.
            Results.AddRange(RecordTests.TestElementsConditionalRecs13And14(this));
            Results.AddRange(RecordTests.TestHllVllDependentValuesRecs13And14(this));
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));

            #endregion

            // Virtual, so a subclass can give different density constraints before the image
            // checks run.
            AddHpoVpoConstrainedValues();

            #region Embedded Image Tests

            // The false passed to these image checks is the same flag given to each; the label
            // "Matches Image Metadata" is shared by every metadata comparison.
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");

            // Checks the finger impression image against image presence and against the finger
            // missing code.
            RecordTests.AddTestsImagePresentConditional(this, Type14_FingerImpressionImage.Info, false);
            RecordTests.AddTestsImageCondCodeDependent(
               this, Type14_FingerImpressionImage.Info, FingerImpressionImage.FingerprintImageFingerMissing.Type14_FingerMissingCode.Info);

            // Two checks local to this record: compression code against pixel density class, and
            // segment coordinates against line lengths.
            AddTestCgaValueDependent();
            AddTest_14_021_Values();

            #endregion
        }

        public override void Refine()
        {
            // Flags that let Refine spot the position where user-defined children are allowed.
            var hasRecordCategoryCode = false;
            var hasImageRef = false;

            // Counts child nodes in order; recognised nodes and comment nodes both add one,
            // unrecognised nodes add nothing because of the decrement below.
            var cnt = 0;
            foreach (XmlNode node in RootNode)
            {
                cnt++;
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    hasRecordCategoryCode = true;
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    // The image reference counts only if a record category code was already seen,
                    // so the order category code then image reference matters.
                    hasImageRef = hasRecordCategoryCode;
                }
                else if (node.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                    Elements.Add(new ProcessAnnotationBase_2011(node, RecordType));
                else if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new AssociatedContextBase(node, RecordType));
                else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHashValueBase(node, RecordType));
                else if (node.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SourceRepresentationBase(node, RecordType));
                else if (node.Name == Type14_FingerImpressionImage.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_FingerImpressionImage(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Undoes the increment so unknown nodes never move the count; after this, cnt
                    // equals the number of recognised or comment nodes seen so far.
                    cnt--;
                    // An unknown node is user-defined only when exactly two counted nodes precede
                    // it and they were the category code and then the image reference. Example:
                    // children [category code, image reference, X, Y] give cnt 1, 2, then 2 for X
                    // and Y, so both become UserDefinedElement; if a comment or the finger
                    // impression image came before X, cnt is 3 and X becomes UndefinedElement.
                    if (hasRecordCategoryCode && hasImageRef && cnt == 2)
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    else 
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Passes this record with 0 and true to the shared density routine; override to change the
        /// constraint.
        /// </summary>
        protected virtual void AddHpoVpoConstrainedValues()
        {
            RecordTests.AddValuesHpoVpo(this, 0, true);
        }

        /// <returns>IdentificationComponentCategoryCode</returns>
        public ValueElement GetIdcCompElement()
        {
            // Uses the first finger impression image only; returns null when none was parsed, else
            // delegates to that image.
            var value = GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();
            return value != null ? value.GetIdcCompElement() : null;
        }

        public ContainerElement GetImageContainer()
        {
            // Returns the first finger impression image as a container, or null when the record
            // has none.
            var imageContainer = GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();
            return imageContainer;
        }

        #region Tests

        #region Tests Added due to defects

        /// <summary>
        ///   <para>11.17.12 Additional Tests</para>
        /// </summary>
        private void AddTestCgaValueDependent()
        {
            // Every result of this check is INFO level and is added to the compression element,
            // not to the record.
            var testName = TestNameFormat("14.011-ValueDependent");

            // hllInfo here holds the image scale units code; ccaInfo is the compression algorithm
            // text; hpoInfo and vpoInfo are the horizontal and vertical capture pixel densities.
            var hllInfo = ImageScaleUnitsCodeBase.Info;
            var ccaInfo = ImageCompressionAlgorithmTextBase.Info;
            var hpoInfo = CaptureHorizontalPixelDensityValueBase.Info;
            var vpoInfo = CaptureVerticalPixelDensityValueBase.Info;

            ValueElement hllElement = GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
            ValueElement ccaElement = GetElementsByNameAndType<ValueElement>(ccaInfo).FirstOrDefault();
            ValueElement hpoElement = GetElementsByNameAndType<ValueElement>(hpoInfo).FirstOrDefault();
            ValueElement vpoElement = GetElementsByNameAndType<ValueElement>(vpoInfo).FirstOrDefault();

            // If any of the four elements is missing, or the scale code below is not an unsigned
            // integer, no result is written at all.
            if (hllElement == null || ccaElement == null || hpoElement == null || vpoElement == null)
                return;

            uint hllVal;
            if (hllElement.GetValueUint(out hllVal, false) == false)
                return;

            // An empty compression value is shown as "(Empty)" in messages; because that text is
            // also used in the list checks below, an empty value never matches WSQ20, JP2 or JP2L.
            string ccaValue = ccaElement.GetValueString(ccaElement.AllowWhiteSpace);
            if (ccaValue == string.Empty)
                ccaValue = "(Empty)";

            double hpoVal, vpoVal;
            var hpoParse = hpoElement.GetValueDouble(out hpoVal, false);
            var vpoParse = vpoElement.GetValueDouble(out vpoVal, false);

            // If either density fails to parse, the PPI class cannot be found, so only table
            // membership of the compression code is reported.
            if (hpoParse == false || vpoParse == false)
            {
                var hpoVpoResult = ValueElementTests.TestValueInTable<string>(ccaElement, "", AnsiPelsalioTables2011.TableCompressionCodes);
                var messageTmp = "({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class in <{2}> and <{3}>, but they are not numeric";
                var message = string.Format(
                    messageTmp, ccaValue, hpoVpoResult.Results == eResult.valid ? "is" : "is not",
                    hpoElement.FullyQualifiedElementName, vpoElement.FullyQualifiedElementName);
                ccaElement.Results.Add(new Result(eLevel.INFO, testName, hpoVpoResult.Results, message));
            }
            else
            {
                eResult hpo500, vpo500, hpo1000, vpo1000;
                string message;

                // The scale code picks the unit: 1 compares densities directly, 2 converts
                // per-centimetre values to per-inch with the factor 2.54; only the result value of
                // each range check is kept.
                switch (hllVal)
                {
                    case 1: //Inches
                        hpo500 = AssertTest.InclusiveRange(eLevel.INFO, testName, hpoVal, 495, 505).Results;
                        vpo500 = AssertTest.InclusiveRange(eLevel.INFO, testName, vpoVal, 495, 505).Results;
                        hpo1000 = AssertTest.InclusiveRange(eLevel.INFO, testName, hpoVal, 990, 1010).Results;
                        vpo1000 = AssertTest.InclusiveRange(eLevel.INFO, testName, vpoVal, 990, 1010).Results;
                        break;
                    // Example: 197 per cm times 2.54 is 500.38, inside 495 to 505, so 500 class;
                    // 394 times 2.54 is 1000.76, inside 990 to 1010, so 1000 class.
                    case 2: //Centimeters
                        hpo500 = AssertTest.InclusiveRange(eLevel.INFO, testName, hpoVal * 2.54, 495, 505).Results;
                        vpo500 = AssertTest.InclusiveRange(eLevel.INFO, testName, vpoVal * 2.54, 495, 505).Results;
                        hpo1000 = AssertTest.InclusiveRange(eLevel.INFO, testName, hpoVal * 2.54, 990, 1010).Results;
                        vpo1000 = AssertTest.InclusiveRange(eLevel.INFO, testName, vpoVal * 2.54, 990, 1010).Results;
                        break;

                    // Any other scale code leaves the class unknown; table membership is reported
                    // and the method returns before the class checks.
                    default:
                        var hpoVpoResult = ValueElementTests.TestValueInTable<string>(ccaElement, "", AnsiPelsalioTables2011.TableCompressionCodes);
                        var messageTmp = "({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class, which cannot be determined for when the <{2}> value is not equal 1 or 2";
                        message = string.Format(messageTmp, ccaValue, hpoVpoResult.Results == eResult.valid ? "is" : "is not", hllInfo.FullyQualifiedElementName);
                        ccaElement.Results.Add(new Result(eLevel.INFO, testName, hpoVpoResult.Results, message));
                        return;
                }

                // Both densities must fall in the same band; a 500 horizontal with a 1000 vertical
                // matches neither branch and falls to the last one.
                if (hpo500 == eResult.valid && vpo500 == eResult.valid)
                {
                    message = "<{0}> value ({1}) must equal (WSQ20) because elements <{2}> and <{3}> are 500 PPI class.";
                    message = string.Format(message, ccaInfo.FullyQualifiedElementName, ccaValue,
                        hpoInfo.FullyQualifiedElementName, vpoInfo.FullyQualifiedElementName);

                    // For the 500 class, JPEGB and JPEGL give a legacy warning instead of the
                    // WSQ20 check.
                    var legacyList500 = new List<string> {"JPEGB", "JPEGL"};

                    if (legacyList500.Contains(ccaValue))
                    {
                        ccaElement.Results.Add(
                            new Result(eLevel.INFO, testName, eResult.warning, "Legacy value found: (" + ccaValue + ")."));
                    }
                    else
                    {
                        // Any other value passes only if it is exactly WSQ20 (case-sensitive
                        // Equals).
                        var cgaTest500 = ccaValue.Equals("WSQ20") ? eResult.valid : eResult.failed;
                        ccaElement.Results.Add(new Result(eLevel.INFO, testName, cgaTest500, message));
                    }
                }
                else if (hpo1000 == eResult.valid && vpo1000 == eResult.valid)
                {
                    // For the 1000 class the value must be exactly JP2 or JP2L.
                    message = "<{0}> value ({1}) must be a Member Of [JP2, JP2L] because elements <{2}> and <{3}> are 1000 PPI class.";
                    message = string.Format(
                       message, ccaInfo.FullyQualifiedElementName, ccaValue, hpoInfo.FullyQualifiedElementName,
                       vpoInfo.FullyQualifiedElementName);
                    var cgaList1000 = new List<string> {"JP2", "JP2L"};
                    var cgaTest1000 = cgaList1000.Contains(ccaValue) ? eResult.valid : eResult.failed;
                    ccaElement.Results.Add(new Result(eLevel.INFO, testName, cgaTest1000, message));
                }
                else
                {
                    // Densities outside both bands: the value must be in the compression code
                    // table and must not be WSQ20.
                    message = "<{0}> value ({1}) must be a Member Of TableCompressionCodes Excluding WSQ20 because WSQ20 is for 500 PPI class only (determined by elements <{2}> and <{3}>).";
                    message = string.Format(message, ccaInfo.FullyQualifiedElementName, ccaValue,
                        hpoInfo.FullyQualifiedElementName, vpoInfo.FullyQualifiedElementName);

                    var hpoVpoResult = ValueElementTests.TestValueInTable<string>(ccaElement, "", AnsiPelsalioTables2011.TableCompressionCodes);
                    // Both parts must hold; a WSQ20 value fails here even though it is in the
                    // table.
                    var isValid = hpoVpoResult.Results == eResult.valid && !ccaValue.Equals("WSQ20");

                    ccaElement.Results.Add(new Result(eLevel.INFO, testName, isValid ? eResult.valid : eResult.failed, message));
                }
            }
        }

        private void AddTest_14_021_Values()
        {
            // The label formed here is later passed to String.Format with LHC, RHC, TVC or BVC to
            // name each coordinate's test.
            var testName = TestNameFormat("14.021-{0}-ValueDependent", SharedConstants.Niem);

            var lhcInfo = SegmentLeftHorizontalCoordinateValueBase.Info;
            var rhcInfo = SegmentRightHorizontalCoordinateValueBase.Info;
            var tvcInfo = SegmentTopVerticalCoordinateValueBase.Info;
            var bvcInfo = SegmentBottomVerticalCoordinateValueBase.Info;
            var hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            var vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;

            // All matching elements are collected, but each comparison below uses only the first
            // length or first left/top coordinate as its reference, even when several exist.
            var hllElements = GetElementsByNameAndType<ValueElement>(hllInfo);
            var vllElements = GetElementsByNameAndType<ValueElement>(vllInfo);
            var lhcElements = GetElementsByNameAndType<ValueElement>(lhcInfo);
            var rhcElements = GetElementsByNameAndType<ValueElement>(rhcInfo);
            var tvcElements = GetElementsByNameAndType<ValueElement>(tvcInfo);
            var bvcElements = GetElementsByNameAndType<ValueElement>(bvcInfo);

            // The horizontal coordinates are checked only if a horizontal line length exists, and
            // the vertical ones only if a vertical line length exists.
            var hllExist = new CondElementPresent(hllInfo, hllElements);
            var vllExist = new CondElementPresent(vllInfo, vllElements);

            ValueElement elementUnderTest;
            CondElementValueCompare cevc;
            CondElementsValueCompare cevc1, cevc2;
            ConditionGroup condGrp;

            if (hllExist.Status)
            {
                foreach (var lhc in lhcElements)
                {
                    elementUnderTest = lhc;
                    // Each left coordinate is judged by a group of two conditions, one comparing
                    // its value with 0 and one comparing it with the first horizontal line length;
                    // the outcome is added to that coordinate.
                    cevc = new CondElementValueCompare(lhcInfo, elementUnderTest, 1, 0);
                    cevc1 = new CondElementsValueCompare(lhcInfo, hllInfo, elementUnderTest, hllElements.FirstOrDefault(), -1, true);
                    condGrp = new ConditionGroup(new List<IConditional> {cevc, cevc1});
                    elementUnderTest.Results.Add(ConditionalTests.TestConditional(String.Format(testName, "LHC"), condGrp));
                }

                foreach (var rhc in rhcElements)
                {
                    elementUnderTest = rhc;
                    // Each right coordinate is compared with the first horizontal line length and
                    // with the first left coordinate.
                    cevc1 = new CondElementsValueCompare(rhcInfo, hllInfo, elementUnderTest, hllElements.FirstOrDefault(), -1, true);
                    cevc2 = new CondElementsValueCompare(rhcInfo, lhcInfo, elementUnderTest, lhcElements.FirstOrDefault(), 1, false);
                    condGrp = new ConditionGroup(new List<IConditional> {cevc1, cevc2});
                    elementUnderTest.Results.Add(ConditionalTests.TestConditional(String.Format(testName, "RHC"), condGrp));
                }
            }

            // Mirrors the horizontal block, using vertical line length with top and bottom
            // coordinates.
            if (vllExist.Status)
            {
                foreach (var tvc in tvcElements)
                {
                    elementUnderTest = tvc;
                    // Each top coordinate is compared with 0 and with the first vertical line
                    // length.
                    cevc = new CondElementValueCompare(tvcInfo, elementUnderTest, 1, 0);
                    cevc1 = new CondElementsValueCompare(tvcInfo, vllInfo, elementUnderTest, vllElements.FirstOrDefault(), -1, true);
                    condGrp = new ConditionGroup(new List<IConditional> { cevc, cevc1 });
                    elementUnderTest.Results.Add(ConditionalTests.TestConditional(String.Format(testName, "TVC"), condGrp));
                }

                foreach (var bvc in bvcElements)
                {
                    elementUnderTest = bvc;
                    // Each bottom coordinate is compared with the first vertical line length and
                    // with the first top coordinate.
                    cevc1 = new CondElementsValueCompare(bvcInfo, vllInfo, elementUnderTest, vllElements.FirstOrDefault(), -1, true);
                    cevc2 = new CondElementsValueCompare(bvcInfo, tvcInfo, elementUnderTest, tvcElements.FirstOrDefault(), 1, false);
                    condGrp = new ConditionGroup(new List<IConditional> { cevc1, cevc2 });
                    elementUnderTest.Results.Add(ConditionalTests.TestConditional(String.Format(testName, "BVC"), condGrp));
                }
            }
        }

        #endregion

        #endregion
    }
}
