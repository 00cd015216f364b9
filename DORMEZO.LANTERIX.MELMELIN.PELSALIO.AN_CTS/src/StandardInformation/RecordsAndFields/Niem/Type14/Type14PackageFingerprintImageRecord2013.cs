/*
 * Models a type-14 fingerprint image package record read from an XML element and checks it for
 * conformance. The constructor stores the root node and the names of the three mandatory child
 * elements. Refine then walks the root's direct children and wraps each one in an element class,
 * appending it to the record's Elements list. The lookup helpers and the value-dependent tests
 * search Elements by name and type, so they need Refine to have run first. Test runs only the base
 * checks; each private test under the last region attaches its results to the elements it
 * examines.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentPositionSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentationQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentPositionPolygon;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14
{
    /// <summary>
    /// Lists every element class that Refine creates, plus further element base types, so
    /// XmlSerializer recognises these derived types when it serializes the record's elements.
    /// </summary>
    [XmlInclude(typeof(Type14_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionSquare))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentationQuality))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionPolygon))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type14_FingerImpressionImage))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type14PackageFingerprintImageRecord2013 : UnsupportedRecord.UnsupportedRecord
    {
        #region Constructors

        /// <summary>
        /// Builds the record from its XML root. RecType (14) is passed to the base and kept in
        /// RecordType, which Refine hands to every child element it creates.
        /// </summary>
        public Type14PackageFingerprintImageRecord2013(XElement root)
            : base(root, RecType)
        {
            RecordType = RecType;

            // These are the elements a record must contain. The finger impression image is
            // required and is added by Refine when found.
            MandatoryElements = new List<Xml_Information>
                                    {
                                        RecordCategoryCodeBase.Info,
                                        ImageReferenceIdentificationBase.Info,
                                        Type14_FingerImpressionImage.Info
                                    };
        }

        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs to create instances; it sets
        /// neither RecordType nor MandatoryElements itself.
        /// </summary>
        public Type14PackageFingerprintImageRecord2013()
        {
        }

        #endregion Constructors

        #region Static Variables

        /// <summary>
        /// XML name and namespace that identify this record element.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageFingerprintImageRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Record type number passed to the base constructor and to each child element built in
        /// Refine.
        /// </summary>
        public static readonly uint RecType = 14;

        #endregion Static Variables

        #region Abstract Method Overrides

        /// <summary>
        /// Classifies each direct child of RootNode in document order by comparing its fully
        /// qualified name with each known element's Info. A match is wrapped in that element class,
        /// a comment child is skipped, and anything else becomes a UserDefinedElement or an
        /// UnsupportedElement. Every non-comment child is appended to Elements, so repeated
        /// children give repeated entries.
        /// </summary>
        public override void Refine()
        {
            // b13 becomes true once the record category code is seen. b14 copies b13 at the moment
            // the image reference is seen, so it is true only when the image reference comes after
            // a category code.
            var b13 = false;
            var b14 = false;
            // unknown counts the recognised and comment children seen so far; an unrecognised
            // child undoes its own increment, so a run of them leaves the count unchanged.
            var unknown = 0;

            // Check Each Element and add as Found; Add the rest as UnsupportedElements
            foreach (var xc in RootNode.Elements())
            {
                // Incremented for every child before classification; comment children keep this
                // increment because they leave the loop through continue.
                unknown++;

                if (xc.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                { this.Elements.Add(new RecordCategoryCodeBase(xc, RecordType)); b13 = true; }
                else if (xc.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                { this.Elements.Add(new ImageReferenceIdentificationBase(xc, RecordType)); b14 = b13; }
                else if (xc.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                { this.Elements.Add(new ProcessAnnotationBase_2011(xc, RecordType)); }
                else if (xc.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                { this.Elements.Add(new AssociatedContextBase(xc, RecordType)); }
                else if (xc.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
                { this.Elements.Add(new ImageHashValueBase(xc, RecordType)); }
                else if (xc.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
                { this.Elements.Add(new SourceRepresentationBase(xc, RecordType)); }
                else if (xc.FullyQualifiedName() == Type14_FingerImpressionImage.Info.FullyQualifiedElementName)
                { this.Elements.Add(new Type14_FingerImpressionImage(xc, RecordType)); }
                else if (xc.FullyQualifiedName() == SharedConstants.CommentId)
                { continue; }
                else
                {
                    // Cancels this child's increment, so unknown again equals the number of
                    // recognised and comment children before it.
                    unknown--;

                    // if requested category and placement match
                    // ansi-pelsalio 5.5.3
                    if (b13 && b14 != false && unknown == 2)
                    {
                        this.Elements.Add(new UserDefinedElement(xc, RecordType));
                        // continue keeps the same child from also being added as unsupported.
                        continue;
                    }

                    // everything else
                    this.Elements.Add(new UnsupportedElement(xc, RecordType));
                }
            }
        }

        /// <summary>
        /// Delegates entirely to the base class tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        #endregion Abstract Method Overrides

        #region Helper Functions

        /// <summary>
        /// Returns what the first finger impression image element in Elements yields from its own
        /// GetIdcCompElement, or null when Refine found no such element.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            var finger = GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();

            return finger != null ? finger.GetIdcCompElement() : null;
        }

        #endregion Helper Functions

        #region Conformance Functions

        /// <summary>
        /// Returns the first finger impression image element as the record's image container, or
        /// null when none is present.
        /// </summary>
        public ContainerElement GetImageContainer()
        {
            var finger = GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();

            return finger;
        }

        /// <summary>
        /// Hands this record to RecordTests.AddValuesHpoVpo together with the fixed arguments 0 and
        /// false.
        /// </summary>
        protected void AddHpoVpoConstrainedValues()
        {
            RecordTests.AddValuesHpoVpo(this, 0, false);
        }

        #endregion Conformance Functions

        #region Conformance Tests (don't add to every package/record; add manually as necessary/appropriate)

        /// <summary>
        /// Checks that the compression algorithm fits the pixel density class implied by the scale
        /// units and both capture densities, adding the result to the compression element. Only the
        /// first of each element is used. The test adds nothing when any of the four is missing or
        /// when the scale units value is not an unsigned integer.
        /// </summary>
        private void AddTestCgaValueDependent()
        {
            var testName = TestNameFormat("14.011-ValueDependent", null);

            var cgaInfo = ImageScaleUnitsCodeBase.Info;
            var cmaInfo = ImageCompressionAlgorithmTextBase.Info;
            var hppiInfo = CaptureHorizontalPixelDensityValueBase.Info;
            var vppiInfo = CaptureVerticalPixelDensityValueBase.Info;

            var cgaElem = GetElementsByNameAndType<ValueElement>(cgaInfo).FirstOrDefault();
            var cmaElem = GetElementsByNameAndType<ValueElement>(cmaInfo).FirstOrDefault();
            var hppiElem = GetElementsByNameAndType<ValueElement>(hppiInfo).FirstOrDefault();
            var vppiElem = GetElementsByNameAndType<ValueElement>(vppiInfo).FirstOrDefault();

            if (cgaElem == null || cmaElem == null || hppiElem == null || vppiElem == null)
                return;

            uint cgaVal;
            if (cgaElem.GetValueUint(out cgaVal) == false)
                return;

            var cmaVal = cmaElem.GetValueString(cmaElem.AllowWhiteSpace);
            // Shows as (Empty) in messages. This placeholder matches none of the allowed names
            // below, so an empty value fails the 500 and 1000 class checks.
            if (cmaVal == string.Empty)
                cmaVal = "(Empty)";

            double hppiVal, vppiVal;
            var hValid = hppiElem.GetValueDouble(out hppiVal);
            var vValid = vppiElem.GetValueDouble(out vppiVal);

            // If either density is non-numeric, the test reports only whether the compression
            // value is in the compression table, because no class can be worked out.
            if (hValid == false || vValid == false)
            {
                var result = ValueElementTests.TestValueInTable(cmaElem, string.Empty, AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableCompressionCodes).Results;
                var message = string.Format("({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class in <{2}> and <{3}>, but they are not numeric", cmaVal, result == eResult.Ok ? "is" : "is not", hppiInfo.FullyQualifiedElementName, vppiInfo.FullyQualifiedElementName);
                cmaElem.Results.Add(new Result(eLevel.L1, testName, result, message));
                return;
            }
            
            // Each result is Ok when its density lies in the 500 class (495 to 505) or the 1000
            // class (990 to 1010), with both ends included.
            eResult hres, vres, hres1000, vres1000;
            List<string> allowedNativeVals;

            switch (cgaVal)
            {
                case 1:

                    // Scale 1 compares the densities as given; for example 500 falls in the 500
                    // class and 1000 in the 1000 class.
                    hres = AssertTest.InclusiveRange(eLevel.L1, testName, hppiVal, 495, 505).Results;
                    vres = AssertTest.InclusiveRange(eLevel.L1, testName, vppiVal, 495, 505).Results;
                    hres1000 = AssertTest.InclusiveRange(eLevel.L1, testName, hppiVal, 990, 1010).Results;
                    vres1000 = AssertTest.InclusiveRange(eLevel.L1, testName, vppiVal, 990, 1010).Results;
                    break;

                case 2:

                    // Scale 2 multiplies by 2.54, the centimetres per inch, before applying the
                    // same ranges: 197 becomes 500.38, inside 495 to 505, and 394 becomes 1000.76,
                    // inside 990 to 1010.
                    hres = AssertTest.InclusiveRange(eLevel.L1, testName, hppiVal * 2.54, 495, 505).Results;
                    vres = AssertTest.InclusiveRange(eLevel.L1, testName, vppiVal * 2.54, 495, 505).Results;
                    hres1000 = AssertTest.InclusiveRange(eLevel.L1, testName, hppiVal * 2.54, 990, 1010).Results;
                    vres1000 = AssertTest.InclusiveRange(eLevel.L1, testName, vppiVal * 2.54, 990, 1010).Results;
                    break;

                default:
                    
                    // Any other scale value gives no class, so only table membership is reported
                    // and the class checks below are skipped.
                    var defres = ValueElementTests.TestValueInTable(cmaElem, string.Empty, AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableCompressionCodes).Results;
                    var defmessage = string.Format("({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class, which cannot be determined for when the <{2}> value is not equal 1 or 2", cmaVal, defres == eResult.Ok ? "is" : "is not", cgaInfo.FullyQualifiedElementName);
                    cmaElem.Results.Add(new Result(eLevel.L1, testName, defres, defmessage));
                    return;
            }

            // Both densities must fall in the same class. A 500 horizontal with a 1000 vertical
            // density passes neither pair and drops to the last branch.
            if (hres == eResult.Ok && vres == eResult.Ok)
            {
                var message = string.Format("<{0}> value ({1}) must equal (WSQ20) because elements <{2}> and <{3}> are 500 PPI class.", cmaInfo.FullyQualifiedElementName, cmaVal, hppiInfo.FullyQualifiedElementName, vppiInfo.FullyQualifiedElementName);
                allowedNativeVals = new List<string> { "JPEGB", "JPEGL" };

                // JPEGB and JPEGL are reported as an informational message instead of an error;
                // any other value except WSQ20 gives an error.
                if (allowedNativeVals.Contains(cmaVal))
                {
                    cmaElem.Results.Add(new Result(eLevel.L1, testName, eResult.Message, "Legacy value found: (" + cmaVal + ")."));
                }
                else
                {
                    var resEval = cmaVal.Equals("WSQ20") ? eResult.Ok : eResult.Error;
                    cmaElem.Results.Add(new Result(eLevel.L1, testName, resEval, message));
                }
            }
            else if (hres1000 == eResult.Ok && vres1000 == eResult.Ok)
            {
                var message = string.Format("<{0}> value ({1}) must be a Member Of [JP2, JP2L] because elements <{2}> and <{3}> are 1000 PPI class.", cmaInfo.FullyQualifiedElementName, cmaVal, hppiInfo.FullyQualifiedElementName, vppiInfo.FullyQualifiedElementName);
                allowedNativeVals = new List<string> { "JP2", "JP2L" };
                // In the 1000 class only JP2 or JP2L passes; List.Contains compares exactly, so
                // case must match.
                var resEval = allowedNativeVals.Contains(cmaVal) ? eResult.Ok : eResult.Error;
                cmaElem.Results.Add(new Result(eLevel.L1, testName, resEval, message));
            }
            else
            {
                var message = string.Format("<{0}> value ({1}) must be a Member Of TableCompressionCodes Excluding WSQ20 because WSQ20 is for 500 PPI class only (determined by elements <{2}> and <{3}>).", cmaInfo.FullyQualifiedElementName, cmaVal, hppiInfo.FullyQualifiedElementName, vppiInfo.FullyQualifiedElementName);
                // Outside both classes the value passes only if the compression table test
                // succeeds and the value is not WSQ20.
                var inTableNotWsq = ValueElementTests.TestValueInTable(cmaElem, string.Empty, AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableCompressionCodes).Results == eResult.Ok && !cmaVal.Equals("WSQ20");
                cmaElem.Results.Add(new Result(eLevel.L1, testName, inTableNotWsq ? eResult.Ok : eResult.Error, message));
            }
        }

        /// <summary>
        /// Checks each segment coordinate against the image size and against its opposite
        /// coordinate. Left and top coordinates are compared with a constant and with the first
        /// image line length. Right and bottom coordinates are compared with that length and with
        /// the first left or top coordinate. Each combined result is added to the coordinate
        /// element it tests.
        /// </summary>
        private void AddTest_14_021_Values()
        {
            // string.Format later places the tag LHC, RHC, TVC or BVC into this name, giving one
            // test name per coordinate kind.
            var testName = TestNameFormat("14.021-{0}-ValueDependent", SharedConstants.Niem);

            var segLeftHorzInfo = SegmentLeftHorizontalCoordinateValueBase.Info;
            var segRightHorzInfo = SegmentRightHorizontalCoordinateValueBase.Info;
            var segTopVertInfo = SegmentTopVerticalCoordinateValueBase.Info;
            var segBottomVertInfo = SegmentBottomVerticalCoordinateValueBase.Info;

            var imgHorzLenInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            var imgVertLenInfo = ImageVerticalLineLengthPixelQuantityBase.Info;

            // Unlike the previous test, these keep all matches, so every coordinate element is
            // tested; the comparisons still use only the first image length found.
            var imgHorzLenElem = GetElementsByNameAndType<ValueElement>(imgHorzLenInfo);
            var imgVertLenElem = GetElementsByNameAndType<ValueElement>(imgVertLenInfo);

            var rightHorzElem = GetElementsByNameAndType<ValueElement>(segRightHorzInfo);
            var leftHorzElem = GetElementsByNameAndType<ValueElement>(segLeftHorzInfo);

            var topVertElem = GetElementsByNameAndType<ValueElement>(segTopVertInfo);
            var bottomVertElem = GetElementsByNameAndType<ValueElement>(segBottomVertInfo);

            var conditionImgHorzValPresent = new CondElementPresent(imgHorzLenInfo, imgHorzLenElem, false);
            var conditionImgVertValPresent = new CondElementPresent(imgVertLenInfo, imgVertLenElem, false);

            // Horizontal coordinates are tested only when an image horizontal line length is
            // present; the vertical block is independent and depends on the vertical length.
            if (conditionImgHorzValPresent.Status)
            {
                foreach (var seglCoord in leftHorzElem.ToList())
                {
                    var testCond1 = new CondElementValueCompare(segLeftHorzInfo, seglCoord, 1, 0, true, false);
                    var testCond2 = new CondElementsValueCompare(segLeftHorzInfo, imgHorzLenInfo, seglCoord, imgHorzLenElem.FirstOrDefault(), -1, true, false, false);
                    // ConditionGroup merges both comparisons into the single result stored on this
                    // coordinate.
                    var testCond = new ConditionGroup(new List<IConditional>(2) { testCond1, testCond2 });
                    seglCoord.Results.Add(ConditionalTests.TestConditional(string.Format(testName, "LHC"), testCond));
                }
                foreach (var segrCoord in rightHorzElem.ToList())
                {
                    var testCond1 = new CondElementsValueCompare(segRightHorzInfo, imgHorzLenInfo, segrCoord, imgHorzLenElem.FirstOrDefault(), -1, true, false, false);
                    // Each right coordinate is compared with the first left coordinate only, even
                    // when the record holds several.
                    var testCond2 = new CondElementsValueCompare(segRightHorzInfo, segLeftHorzInfo, segrCoord, leftHorzElem.FirstOrDefault(), 1, false, false, false);
                    var testCond = new ConditionGroup(new List<IConditional>(2) { testCond1, testCond2 });
                    segrCoord.Results.Add(ConditionalTests.TestConditional(string.Format(testName, "RHC"), testCond));
                }
            }

            if (conditionImgVertValPresent.Status)
            {
                foreach (var segtCoord in topVertElem.ToList())
                {
                    var testCond1 = new CondElementValueCompare(segTopVertInfo, segtCoord, 1, 0, true, false);
                    var testCond2 = new CondElementsValueCompare(segTopVertInfo, imgVertLenInfo, segtCoord, imgVertLenElem.FirstOrDefault(), -1, true, false, false);
                    var testCond = new ConditionGroup(new List<IConditional>(2) { testCond1, testCond2 });
                    segtCoord.Results.Add(ConditionalTests.TestConditional(string.Format(testName, "TVC"), testCond));
                }
                foreach (var segbCoord in bottomVertElem.ToList())
                {
                    var testCond1 = new CondElementsValueCompare(segBottomVertInfo, imgVertLenInfo, segbCoord, imgVertLenElem.FirstOrDefault(), -1, true, false, false);
                    // Likewise each bottom coordinate is compared with the first top coordinate
                    // only.
                    var testCond2 = new CondElementsValueCompare(segBottomVertInfo, segTopVertInfo, segbCoord, topVertElem.FirstOrDefault(), 1, false, false, false);
                    var testCond = new ConditionGroup(new List<IConditional>(2) { testCond1, testCond2 });
                    segbCoord.Results.Add(ConditionalTests.TestConditional(string.Format(testName, "BVC"), testCond));
                }
            }
        }

        #endregion Conformance Tests
    }
}
