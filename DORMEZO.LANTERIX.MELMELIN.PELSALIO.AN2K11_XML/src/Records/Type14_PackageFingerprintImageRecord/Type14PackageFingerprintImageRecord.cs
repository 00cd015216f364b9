/*
 * Holds a record of type 14 read from XML and checks it. Parse walks the record's child nodes and
 * wraps each one, by its name, in an element object in Elements. Test then runs record-level
 * checks over those parsed elements, adding outcomes either to Results or to the elements
 * themselves. GetImageContainer and GetIdcCompElement reach the first finger impression image. Two
 * private checks tie values together: the compression algorithm text against capture pixel density
 * and its units, and the segment coordinates against the image line lengths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageFingerMissing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentationQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionPolygon;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord
{
    /// <summary>
    /// XmlSerializer only handles derived types that it is told about, so each element class this
    /// record can hold in Elements is listed here.
    /// </summary>
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(Type14_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionPolygon))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentationQuality))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type14_FingerImpressionImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionSquare))]
    public class Type14PackageFingerprintImageRecord : Record
    {
        /// <summary>
        /// The element name and namespace of this record. Parse passes it to every UndefinedElement
        /// so that the element can report which record it turned up in.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageFingerprintImageRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// Record type number, handed to the base constructor and to every element that Parse
        /// creates.
        /// </summary>
        public static readonly uint RecType = 14;

        /// <summary>
        /// RecordType is set again after the base call, and MandatoryElements names the three
        /// elements this record treats as required: category code, image reference identification
        /// and the finger impression image.
        /// </summary>
        public Type14PackageFingerprintImageRecord(System.Xml.XmlNode root) : base(root, RecType)
        {
            RecordType = RecType;
            MandatoryElements = new List<Xml_Information>()
                                {
                                    RecordCategoryCodeBase.Info,
                                    ImageReferenceIdentificationBase.Info,
                                    Type14_FingerImpressionImage.Info
                                };
        }

        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs in order to create the type; it
        /// sets neither RecordType nor MandatoryElements.
        /// </summary>
        public Type14PackageFingerprintImageRecord()
        {
        }

        /// <summary>
        /// The base checks run first, then this record's checks are added in a fixed order. Some
        /// calls append their outcomes to Results, while others are called only for what they do to
        /// the record or its elements, and their return is not collected here.
        /// </summary>
        public override void Test()
        {
            base.Test();

            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());

            // Conditional-presence rules and the HLL/VLL-dependent value rules are shared with
            // record 13 through RecordTests, which receives this record.
            Results.AddRange(RecordTests.TestElementsConditionalRecs13And14(this));

            Results.AddRange(RecordTests.TestHllVllDependentValuesRecs13And14(this));

            // Two separate conditional checks, one linking SLC with SHPS and SVPS, the other
            // linking SLC with THPS and TVPS; each adds one result.
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));

            // The literal 0 is passed as it stands; its effect is decided inside RecordTests.
            RecordTests.AddValuesHpoVpo(this, 0);

            // Each image-feature check gets the whole record and reads the image and its metadata
            // elements from it; nothing these calls return is kept here.
            ImageFeatureTests.TestImageDataUncompressedLength(this);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this);
            ImageFeatureTests.TestMatchesImageMetadataVll(this);
            ImageFeatureTests.TestMatchesImageMetadataSlc(this);
            ImageFeatureTests.TestMatchesImageMetadataThps(this);
            ImageFeatureTests.TestMatchesImageMetadataTvps(this);
            ImageFeatureTests.TestMatchesImageMetadataCga(this);
            ImageFeatureTests.TestMatchesImageMetadataBpx(this);

            // Image-presence rules are keyed to the finger impression image, and the second call
            // makes them depend on the finger missing code.
            RecordTests.AddTestsImagePresentConditional(this, Type14_FingerImpressionImage.Info);
            RecordTests.AddTestsImageCondCodeDependent(this, Type14_FingerImpressionImage.Info, Type14_FingerMissingCode.Info);
            // These two record-specific checks run last, after all the shared tests.
            AddTestCgaValueDependent();
            AddTest_14_021_Values();
        }

        public override void Parse()
        {
            // hasCategoryCode and hasReferenceId track whether the two leading elements have been
            // seen, and position counts nodes. Together they decide whether an unknown node
            // becomes a UserDefinedElement or an UndefinedElement.
            var hasCategoryCode = false;
            var hasReferenceId = false;
            var position = 0;
            // Nodes are handled in document order, and any element may appear more than once; each
            // match adds another entry to Elements.
            foreach (System.Xml.XmlNode node in RootNode)
            {
                // Every node bumps position, comment nodes included, so a comment placed early
                // shifts which later node lands on position 2.
                position++;
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    hasCategoryCode = true;
                }
                else
                {
                    if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                        // The reference id only counts when a category code came before it. For
                        // example, reference id then category code leaves hasReferenceId false, so
                        // no later unknown node becomes user-defined.
                        hasReferenceId = hasCategoryCode;
                        continue;
                    }

                    if (node.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ProcessAnnotationBase(node, RecordType));
                        continue;
                    }

                    if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new AssociatedContextBase(node, RecordType));
                        continue;
                    }

                    if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageHashValueBase(node, RecordType));
                        continue;
                    }

                    if (node.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new SourceRepresentationBase(node, RecordType));
                        continue;
                    }

                    if (node.Name == Type14_FingerImpressionImage.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new Type14_FingerImpressionImage(node, RecordType));
                        continue;
                    }

                    // Comment nodes are skipped without creating an element, but the position they
                    // added is kept.
                    if (node.Name != An2K11_Xml.CommentId)
                    {
                        // Undoing the increment makes position the count of nodes before this one.
                        // The decrement also carries over to later nodes. With category code,
                        // reference id, unknown, unknown, the first unknown leaves position at 2,
                        // and the next one goes 3 then back to 2, so both become user-defined. A
                        // known element in between pushes later unknowns to 3 and beyond.
                        position--;
                        // A node is user-defined only when both leading elements were seen and
                        // exactly two counted nodes precede it. Anything else that is unrecognised
                        // becomes an UndefinedElement.
                        if (hasCategoryCode && hasReferenceId && position == 2)
                        {
                            Elements.Add(new UserDefinedElement(node, RecordType));
                        }
                        else
                        {
                            Elements.Add(new UndefinedElement(node, Info, RecordType));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first finger impression image and returns its own IDC/COMP element. It returns
        /// null when the record has no image, so callers need no separate presence check.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            var image = GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();
            return image != null ? image.GetIdcCompElement() : null;
        }

        /// <summary>
        /// Returns the first finger impression image as a generic container, or null if none was
        /// parsed; any further images are ignored.
        /// </summary>
        public ContainerElement GetImageContainer()
        {
            return GetElementsByNameAndType<Type14_FingerImpressionImage>(Type14_FingerImpressionImage.Info, false).FirstOrDefault();
        }

        private void AddTestCgaValueDependent()
        {
            // One test name is shared by every result below, whichever branch produces it.
            string testName = TestNameFormat("14.011-ValueDependent", null);
            Xml_Information unitsInfo = ImageScaleUnitsCodeBase.Info;
            Xml_Information compressionInfo = ImageCompressionAlgorithmTextBase.Info;
            Xml_Information horizInfo = CaptureHorizontalPixelDensityValueBase.Info;
            Xml_Information vertInfo = CaptureVerticalPixelDensityValueBase.Info;
            // Only the first match of each of the four elements is used. Each is looked up with
            // the true flag, unlike the image lookups, which pass false.
            ValueElement unitsElement = GetElementsByNameAndType<ValueElement>(unitsInfo, true).FirstOrDefault();
            ValueElement compressionElement = GetElementsByNameAndType<ValueElement>(compressionInfo, true).FirstOrDefault();
            ValueElement elHoriz = GetElementsByNameAndType<ValueElement>(horizInfo, true).FirstOrDefault();
            ValueElement elVert = GetElementsByNameAndType<ValueElement>(vertInfo, true).FirstOrDefault();
            // If any of the four elements is missing the check adds nothing at all, which leaves
            // reporting the absence to the presence checks in Test.
            if (unitsElement == null || compressionElement == null || elHoriz == null || elVert == null)
            {
                return;
            }

            uint unit;
            // A units value that does not read as an unsigned integer also ends the check
            // silently.
            if (!unitsElement.GetValueUint(out unit, false))
            {
                return;
            }

            // An empty compression text is replaced with "(Empty)" so the messages show something.
            // That replacement matches none of the listed codes, so it fails the WSQ20 and JP2
            // checks.
            string compressionValue = compressionElement.GetValueString(compressionElement.AllowWhiteSpace);
            if (compressionValue == string.Empty)
            {
                compressionValue = "(Empty)";
            }

            double horiz;
            var flagHoriz = elHoriz.GetValueDouble(out horiz, false);
            double vert;
            var flagVert = elVert.GetValueDouble(out vert, false);
            // If either density is not numeric, the PPI class cannot be worked out, so the only
            // check made is that the compression value appears in Table 15.
            if (!flagHoriz || !flagVert)
            {
                var tableResult = ValueElementTests.TestValueInTable(compressionElement, "", Tables.Table15).Results;
                var tableMessage = string.Format("({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class in <{2}> and <{3}>, but they are not numeric",
                    compressionValue,
                    tableResult == eResult.Ok ? "is" : "is not",
                    horizInfo.FullyQualifiedElementName,
                    vertInfo.FullyQualifiedElementName);
                compressionElement.Results.Add(new Result(eLevel.L2, testName, tableResult, tableMessage));
                return;
            }

            // Units 1 and 2 decide the PPI class and each returns from its own case. Any other
            // unit value falls through to the plain Table 15 check after the switch.
            switch (unit)
            {
                // With units 1 the densities are compared as they stand. The 500 class is 495 to
                // 505 inclusive on both axes and the 1000 class is 990 to 1010. A pair such as 500
                // and 1000 matches neither class and goes to the final branch.
                case 1u:
                    {
                        var horiz500 = AssertTest.InclusiveRange(eLevel.L2, testName, horiz, 495, 505, false, null).Results;
                        var vert500 = AssertTest.InclusiveRange(eLevel.L2, testName, vert, 495, 505, false, null).Results;
                        var horiz1000 = AssertTest.InclusiveRange(eLevel.L2, testName, horiz, 990, 1010, false, null).Results;
                        var vert1000 = AssertTest.InclusiveRange(eLevel.L2, testName, vert, 990, 1010, false, null).Results;
                        // In the 500 class, JPEGB or JPEGL give only a warning. Any other value
                        // must be exactly WSQ20, compared case-sensitively, or the result is an
                        // error.
                        if (horiz500 == eResult.Ok && vert500 == eResult.Ok)
                        {
                            string message = string.Format("<{0}> value ({1}) must equal (WSQ20) because elements <{2}> and <{3}> are 500 PPI class.",
                                compressionInfo.FullyQualifiedElementName,
                                compressionValue,
                                horizInfo.FullyQualifiedElementName,
                                vertInfo.FullyQualifiedElementName);
                            List<string> legacyValues = new List<string> { "JPEGB", "JPEGL" };
                            if (legacyValues.Contains(compressionValue))
                            {
                                compressionElement.Results.Add(new Result(eLevel.L2, testName, eResult.Warning, "Legacy value found: (" + compressionValue + ")."));
                            }
                            else
                            {
                                var result = compressionValue.Equals("WSQ20") ? eResult.Ok : eResult.Error;
                                compressionElement.Results.Add(new Result(eLevel.L2, testName, result, message));
                            }
                        }
                        else if (horiz1000 == eResult.Ok && vert1000 == eResult.Ok)
                        {
                            // In the 1000 class the value must be exactly JP2 or JP2L,
                            // case-sensitive; anything else is an error.
                            string message = string.Format("<{0}> value ({1}) must be a Member Of [JP2, JP2L] because elements <{2}> and <{3}> are 1000 PPI class.",
                                compressionInfo.FullyQualifiedElementName,
                                compressionValue,
                                horizInfo.FullyQualifiedElementName,
                                vertInfo.FullyQualifiedElementName);
                            var isMember = new List<string> { "JP2", "JP2L" }.Contains(compressionValue);
                            var result = isMember ? eResult.Ok : eResult.Error;
                            compressionElement.Results.Add(new Result(eLevel.L2, testName, result, message));
                        }
                        else
                        {
                            // Outside both classes, any Table 15 value passes except WSQ20, which
                            // is kept for the 500 class.
                            string message = string.Format("<{0}> value ({1}) must be a Member Of Table15 Excluding WSQ20 because WSQ20 is for 500 PPI class only (determined by elements <{2}> and <{3}>).",
                                compressionInfo.FullyQualifiedElementName,
                                compressionValue,
                                horizInfo.FullyQualifiedElementName,
                                vertInfo.FullyQualifiedElementName);
                            var isMember = ValueElementTests.TestValueInTable(compressionElement, "", Tables.Table15).Results == eResult.Ok && !compressionValue.Equals("WSQ20");
                            compressionElement.Results.Add(new Result(eLevel.L2, testName, isMember ? eResult.Ok : eResult.Error, message));
                        }
                        // Returning here keeps the fallback Table 15 result below from being added
                        // a second time.
                        return;
                    }
                case 2u:
                    {
                        // With units 2 each density is multiplied by 2.54 and then checked against
                        // the same ranges as units 1. For example, 196.85 becomes 499.999, which
                        // is the 500 class, and 393.7 becomes 999.998, which is the 1000 class.
                        double horizPpi = horiz * 2.54;
                        double vertPpi = vert * 2.54;
                        var horiz500 = AssertTest.InclusiveRange(eLevel.L2, testName, horizPpi, 495, 505, false, null).Results;
                        var vert500 = AssertTest.InclusiveRange(eLevel.L2, testName, vertPpi, 495, 505, false, null).Results;
                        var horiz1000 = AssertTest.InclusiveRange(eLevel.L2, testName, horizPpi, 990, 1010, false, null).Results;
                        var vert1000 = AssertTest.InclusiveRange(eLevel.L2, testName, vertPpi, 990, 1010, false, null).Results;
                        if (horiz500 == eResult.Ok && vert500 == eResult.Ok)
                        {
                            var message = string.Format("<{0}> value ({1}) must equal (WSQ20) because elements <{2}> and <{3}> are 500 PPI class.",
                               compressionInfo.FullyQualifiedElementName,
                               compressionValue,
                               horizInfo.FullyQualifiedElementName,
                               vertInfo.FullyQualifiedElementName);

                            List<string> legacyValues = new List<string> { "JPEGB", "JPEGL" };
                            if (legacyValues.Contains(compressionValue))
                            {
                                compressionElement.Results.Add(new Result(eLevel.L2, testName, eResult.Warning, "Legacy value found: (" + compressionValue + ")."));
                            }
                            else
                            {
                                var result = compressionValue.Equals("WSQ20") ? eResult.Ok : eResult.Error;
                                compressionElement.Results.Add(new Result(eLevel.L2, testName, result, message));
                            }
                        }
                        else if (horiz1000 == eResult.Ok && vert1000 == eResult.Ok)
                        {
                            var message = string.Format("<{0}> value ({1}) must be a Member Of [JP2, JP2L] because elements <{2}> and <{3}> are 1000 PPI class.",
                                compressionInfo.FullyQualifiedElementName,
                                compressionValue,
                                horizInfo.FullyQualifiedElementName,
                                vertInfo.FullyQualifiedElementName);
                            var isMember = new List<string> { "JP2", "JP2L" }.Contains(compressionValue);
                            var result = isMember ? eResult.Ok : eResult.Error;
                            compressionElement.Results.Add(new Result(eLevel.L2, testName, result, message));
                        }
                        else
                        {
                            string message = string.Format("<{0}> value ({1}) must be a Member Of Table15 Excluding WSQ20 because WSQ20 is for 500 PPI class only (determined by elements <{2}> and <{3}>).",
                                compressionInfo.FullyQualifiedElementName,
                                compressionValue,
                                horizInfo.FullyQualifiedElementName,
                                vertInfo.FullyQualifiedElementName);
                            compressionElement.Results.Add(new Result(eLevel.L2, testName, ValueElementTests.TestValueInTable(compressionElement, "", Tables.Table15).Results == eResult.Ok && !compressionValue.Equals("WSQ20") ? eResult.Ok : eResult.Error, message));
                        }
                        return;
                    }
            }

            // Reached only for a units value other than 1 or 2; records Table 15 membership with a
            // message saying the class cannot be found.
            var unitResult = ValueElementTests.TestValueInTable(compressionElement, "", Tables.Table15).Results;
            var unitMessage = string.Format("({0}) {1} a Member Of Table 15 - further testing is dependent on PPI class, which cannot be determined for when the <{2}> value is not equal 1 or 2",
                compressionValue,
                unitResult == eResult.Ok ? "is" : "is not",
                unitsInfo.FullyQualifiedElementName);
            compressionElement.Results.Add(new Result(eLevel.L2, testName, unitResult, unitMessage));
        }

        private void AddTest_14_021_Values()
        {
            // The name is later run through string.Format with LHC, RHC, TVC or BVC, so each
            // coordinate kind gets its own test name.
            var testName = TestNameFormat("14.021-{0}-ValueDependent", An2K11_Xml.Niem);
            Xml_Information lhcInfo = SegmentLeftHorizontalCoordinateValueBase.Info;
            Xml_Information rhcInfo = SegmentRightHorizontalCoordinateValueBase.Info;
            Xml_Information tvcInfo = SegmentTopVerticalCoordinateValueBase.Info;
            Xml_Information bvcInfo = SegmentBottomVerticalCoordinateValueBase.Info;
            Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;
            // All matches are gathered, because every segment coordinate is checked, while the
            // line lengths are taken from the first match only.
            var lhss = GetElementsByNameAndType<ValueElement>(hllInfo, true);
            var vss = GetElementsByNameAndType<ValueElement>(vllInfo, true);
            var lhcs = GetElementsByNameAndType<ValueElement>(lhcInfo, true);
            var rhcs = GetElementsByNameAndType<ValueElement>(rhcInfo, true);
            var tvcs = GetElementsByNameAndType<ValueElement>(tvcInfo, true);
            var bvcs = GetElementsByNameAndType<ValueElement>(bvcInfo, true);
            // Presence of HLL gates the horizontal coordinate checks and presence of VLL gates the
            // vertical ones. When a length is absent its coordinates are not checked here.
            var pecLhss = new CondElementPresent(hllInfo, lhss, false);
            var pecVss = new CondElementPresent(vllInfo, vss, false);
            if (pecLhss.Status)
            {
                foreach (var lhc in lhcs)
                {
                    var el = lhc;
                    // Each left coordinate gets two comparisons grouped together, one against the
                    // constant 0 and one against the first HLL value. The group's outcome is
                    // stored on that coordinate element.
                    var cvcAs = new CondElementValueCompare(lhcInfo, el, 1, 0, true, false);
                    var cvcB = new CondElementsValueCompare(lhcInfo, hllInfo, el, lhss.FirstOrDefault(), -1, true, false, false);
                    var conditionGroup = new ConditionGroup(new List<IConditional> { cvcAs, cvcB }, true);
                    el.Results.Add(ConditionalTests.TestConditional(string.Format(testName, "LHC"), conditionGroup));
                }
                foreach (var rhc in rhcs)
                {
                    var el2 = rhc;
                    // Each right coordinate is compared with the first HLL value and with the
                    // first left coordinate found, not with a left coordinate paired by position.
                    // With several segments, every right coordinate is measured against segment
                    // one's left edge.
                    var cvcA = new CondElementsValueCompare(rhcInfo, hllInfo, el2, lhss.FirstOrDefault(), -1, true, false, false);
                    var cvcB2 = new CondElementsValueCompare(rhcInfo, lhcInfo, el2, lhcs.FirstOrDefault(), 1, false);
                    var conditionGroup = new ConditionGroup(new List<IConditional> { cvcA, cvcB2 }, true);
                    el2.Results.Add(ConditionalTests.TestConditional(string.Format(testName, "RHC"), conditionGroup));
                }
            }
            // The vertical checks mirror the horizontal ones, using VLL and the top coordinate in
            // place of HLL and the left coordinate.
            if (pecVss.Status)
            {
                foreach (var tvc in tvcs)
                {
                    var el3 = tvc;
                    var cvcAs = new CondElementValueCompare(tvcInfo, el3, 1, 0, true, false);
                    var cvcB = new CondElementsValueCompare(tvcInfo, vllInfo, el3, vss.FirstOrDefault(), -1, true, false, false);
                    var conditionGroup = new ConditionGroup(new List<IConditional> { cvcAs, cvcB }, true);
                    el3.Results.Add(ConditionalTests.TestConditional(string.Format(testName, "TVC"), conditionGroup));
                }
                foreach (var bvc in bvcs)
                {
                    var el4 = bvc;
                    // Each bottom coordinate is compared with the first VLL value and with the
                    // first top coordinate. Its result goes on the bottom coordinate element under
                    // the BVC test name.
                    var cvcA = new CondElementsValueCompare(bvcInfo, vllInfo, el4, vss.FirstOrDefault(), -1, true, false, false);
                    var cvcB2 = new CondElementsValueCompare(bvcInfo, tvcInfo, el4, tvcs.FirstOrDefault(), 1, false);
                    var conditionGroup = new ConditionGroup(new List<IConditional> { cvcA, cvcB2 }, true);
                    el4.Results.Add(ConditionalTests.TestConditional(string.Format(testName, "BVC"), conditionGroup));
                }
            }
        }
    }
}
