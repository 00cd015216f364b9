/*
 * Runs cross-element validation rules on image records of the two package record classes (13 and
 * 14) and on records that carry image scale and size elements. Each method looks up elements by
 * their Xml_Information descriptor, wraps the lists or first elements in conditional objects
 * (presence, value comparison, range, string match, groups) and passes them to a ConditionalTests
 * or AssertTest evaluator that yields a Result. The first three public tests return their Results
 * to the caller, while the Add methods append Results to the Results list of the record or of each
 * checked element. The class keeps no state, so the methods can be called in any order and each
 * reads only the record it is given.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MajorCasePrintSegmentOffset;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests
{
    /// <summary>
    /// XmlInclude is how XmlSerializer is told of derived types; these attributes list the
    /// exception, result, condition and record types that the methods below create or accept.
    /// </summary>
    [XmlInclude(typeof(InvalidOperationException)), XmlInclude(typeof(Result)), XmlInclude(typeof(ConditionGroup))]
    [XmlInclude(typeof(CondElementsValuesMatch)), XmlInclude(typeof(CondElementsValueCompare))]
    [XmlInclude(typeof(CondElementPresent)), XmlInclude(typeof(CondElementValueCompare)), XmlInclude(typeof(CondElementValueInclusiveRange))]
    [XmlInclude(typeof(CondElementValueStringEquals))]
    [XmlInclude(typeof(Type14PackageFingerprintImageRecord))]
    [XmlInclude(typeof(Type13PackageLatentImageRecord))]
    public static class RecordTests
    {
        /// <summary>
        /// Returns exactly two if-and-only-if Results for a type 13 or type 14 record, and an empty
        /// list for null or any other record class. Both tests tie a presence condition inside the
        /// finger impression container to a comparison of the record's position values against 19.
        /// </summary>
        public static List<Result> TestElementsConditionalRecs13And14(Record rec)
        {
            List<Result> results = new List<Result>();

            if (rec == null)
            {
                return results;
            }

            // Both are assigned in each of the two accepted branches, and the else branch returns,
            // so they are definitely assigned by the time they are used below.
            ContainerElement imgContainer;
            Xml_Information eleInfo;
            // Starts as an empty list so that a record without an image container still hands the
            // comparisons an empty list rather than null.
            List<ValueElement> valueEles = new List<ValueElement>();
            if (rec is Type14PackageFingerprintImageRecord)
            {
                Type14PackageFingerprintImageRecord frec = rec as Type14PackageFingerprintImageRecord;
                imgContainer = frec.GetImageContainer();
                // For type 14 the compared values are the finger position elements themselves; for
                // type 13 the descriptor comes from the record's own GetFgpInfo.
                eleInfo = FingerPositionCodeBase.Info;

                if (imgContainer != null)
                {
                    valueEles = imgContainer.GetElementsByNameAndType<ValueElement>(eleInfo, false);
                }
            }
            else if (rec is Type13PackageLatentImageRecord)
            {
                Type13PackageLatentImageRecord lrec = rec as Type13PackageLatentImageRecord;
                imgContainer = lrec.GetImageContainer();
                eleInfo = lrec.GetFgpInfo();

                if (imgContainer != null)
                {
                    valueEles = imgContainer.GetElementsByNameAndType<ValueElement>(eleInfo, false);
                }
            }
            else
            {
                return results;
            }

            uint recType = rec.RecordType;
            // With RecordType 14 the raw names are "14.013-14.014-Conditional" and
            // "14.013-14.015-Conditional" before TestNameFormat applies the Niem prefix format.
            string testName = rec.TestNameFormat(String.Format("{0}.013-{0}.014-Conditional", recType), An2K11_Xml.Niem);
            string testName2 = rec.TestNameFormat(String.Format("{0}.013-{0}.015-Conditional", recType), An2K11_Xml.Niem);

            // These four descriptors come from the type 14 classes even when the record is type
            // 13, so both record types are searched for the same finger impression structure.
            Xml_Information fiInfo = Type14_FingerprintImageMajorCasePrint.Info;
            Xml_Information fpInfo = FingerPositionCodeBase.Info;
            Xml_Information mcInfo = MajorCasePrintCodeBase.Info;
            Xml_Information mcsoInfo = MajorCasePrintSegmentOffsetBase.Info;

            // Only the first matching finger impression element is used. If the image container or
            // that element is missing, all three lists stay null and are passed to
            // CondElementPresent as null.
            Element fiContainer = imgContainer == null ? null : imgContainer.GetElementsByName(fiInfo, false).FirstOrDefault ();
            List<Element> fpEles = fiContainer == null ? null : fiContainer.GetElementsByName(fpInfo, false); 
            List<Element> mcEles = fiContainer == null ? null : fiContainer.GetElementsByName(mcInfo, false); 
            List<Element> mcsoEles = fiContainer == null ? null : fiContainer.GetElementsByName(mcsoInfo, false);

            // Presence is checked with the finger position descriptor fpInfo, while the value
            // comparison below uses eleInfo, which differs from fpInfo for type 13 records.
            CondElementPresent condFgpPresent = new CondElementPresent(fpInfo, fpEles, false);
            CondElementPresent condMcpPresent = new CondElementPresent(mcInfo, mcEles, false);
            // The group joins finger position presence and major case print presence into the
            // single left side of the first if-and-only-if test.
            ConditionGroup condGroup1 = new ConditionGroup(new List<IConditional> { condFgpPresent, condMcpPresent }, true, false);
            CondElementValueCompare conValueCompare = new CondElementValueCompare(eleInfo, valueEles, 0, 19u, true, true, false);
            Result r = ConditionalTests.TestIfAndOnlyIf(testName, condGroup1, conValueCompare);
            CondElementPresent condFcpoPresent = new CondElementPresent(mcsoInfo, mcsoEles, false);
            // Built with the same arguments as conValueCompare, but as a separate instance so the
            // second test does not share a condition object with the first.
            CondElementValueCompare conValueCompare2 = new CondElementValueCompare(eleInfo, valueEles, 0, 19u, true, true, false);
            // The second rule ties only the segment offset presence to the same position value
            // comparison.
            Result r2 = ConditionalTests.TestIfAndOnlyIf(testName2, condFcpoPresent, conValueCompare2);
            results.Add(r);
            results.Add(r2);

            return results;
        }

        /// <summary>
        /// For a type 13 or 14 record, returns exactly four Results: LHC and RHC checked against
        /// HLL, then TVC and BVC checked against VLL. Null or other record classes give an empty
        /// list.
        /// </summary>
        public static List<Result> TestHllVllDependentValuesRecs13And14(Record rec)
        {
            List<Result> results = new List<Result>();
            if (rec == null || (!(rec is Type14PackageFingerprintImageRecord) && !(rec is Type13PackageLatentImageRecord)))
            {
                return results;
            }

            uint recType = rec.RecordType;
            Xml_Information lhxInfo = SegmentLeftHorizontalCoordinateValueBase.Info;
            Xml_Information rhxInfo = SegmentRightHorizontalCoordinateValueBase.Info;
            Xml_Information tvyInfo = SegmentTopVerticalCoordinateValueBase.Info;
            Xml_Information bvyInfo = SegmentBottomVerticalCoordinateValueBase.Info;
            Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;
            // With RecordType 13 this name is "13.015-LHC-ValueDependent" before TestNameFormat is
            // applied.
            string testNameLhx = rec.TestNameFormat(String.Format("{0}.015-{1}-ValueDependent", recType, "LHC"), An2K11_Xml.Niem);
            string testNameRhx = rec.TestNameFormat(String.Format("{0}.015-{1}-ValueDependent", recType, "RHC"), An2K11_Xml.Niem);
            string testNameTvy = rec.TestNameFormat(String.Format("{0}.015-{1}-ValueDependent", recType, "TVC"), An2K11_Xml.Niem);
            string testNameBvy = rec.TestNameFormat(String.Format("{0}.015-{1}-ValueDependent", recType, "BVC"), An2K11_Xml.Niem);

            // The trailing space lets the sentence appended later to each builder follow this one
            // directly.
            string txtFragA = "Each <{0}> ({1}) value shall be greater than or equal to 0 and less than or equal to the value of <{2}> ({3}). ";

            StringBuilder sbLhx = new StringBuilder(String.Format(txtFragA, lhxInfo.FullyQualifiedElementName, "LHC", hllInfo.FullyQualifiedElementName, "HLL"));
            StringBuilder sbRhx = new StringBuilder(String.Format(txtFragA, rhxInfo.FullyQualifiedElementName, "RHC", hllInfo.FullyQualifiedElementName, "HLL"));
            StringBuilder sbTvy = new StringBuilder(String.Format(txtFragA, tvyInfo.FullyQualifiedElementName, "TVC", vllInfo.FullyQualifiedElementName, "VLL"));
            StringBuilder sbBvy = new StringBuilder(String.Format(txtFragA, bvyInfo.FullyQualifiedElementName, "BVC", vllInfo.FullyQualifiedElementName, "VLL"));

            // Only the first HLL and VLL elements are used as upper bounds, even if the record
            // holds several.
            ValueElement hllEle = rec.GetElementsByNameAndType<ValueElement>(hllInfo, true).FirstOrDefault();
            ValueElement vllEle = rec.GetElementsByNameAndType<ValueElement>(vllInfo, true).FirstOrDefault();
            
            List<ValueElement> lhcEles = rec.GetElementsByNameAndType<ValueElement>(lhxInfo, true);
            List<ValueElement> rhcEles = rec.GetElementsByNameAndType<ValueElement>(rhxInfo, true);
            List<ValueElement> tvcEles = rec.GetElementsByNameAndType<ValueElement>(tvyInfo, true);
            List<ValueElement> bvcEles = rec.GetElementsByNameAndType<ValueElement>(bvyInfo, true);
            uint hll;
            
            // Short-circuit evaluation calls GetValueUint only on a non-null element. A missing or
            // non-numeric HLL turns both the LHC and RHC tests into plain messages, and no
            // coordinate is checked.
            if (hllEle == null || !hllEle.GetValueUint(out hll, hllEle.AllowWhiteSpace))
            {
                // Yields, for example, "HLL value is not present so there is no value dependency."
                // or the same text with "not numeric".
                string txt = String.Format("{0} value is ", "HLL") + (hllEle == null ? ("not present") : ("not numeric")) + " so there is no value dependency."; 
                sbLhx.Append(txt);
                sbRhx.Append(txt);
                results.Add(new Result(eLevel.L2, testNameLhx, eResult.Message, sbLhx.ToString()));
                results.Add(new Result(eLevel.L2, testNameRhx, eResult.Message, sbRhx.ToString()));
            }
            else
            {
                // The result starts as Message and takes the outcome of each InclusiveRange check
                // in [0, hll]. Once a check gives Error it stays Error. For hll 500 and LHC values
                // 10, 600 and 20, the check on 600 sets Error and the check on 20 is not
                // consulted.
                eResult result = eResult.Message;
                List<uint> values = new List<uint>();
                foreach (ValueElement ele in lhcEles)
                {
                    uint val;
                    // Null or non-numeric coordinate elements are skipped, so they neither affect
                    // the result nor appear in the listed values.
                    if (ele != null && ele.GetValueUint(out val, ele.AllowWhiteSpace))
                    {
                        result = result == eResult.Error ? eResult.Error : AssertTest.InclusiveRange(eLevel.L2, testNameLhx, val, 0u, hll).Results;
                        values.Add(val);
                    }
                }

                // The values list holds only the parsed values, in element order, and feeds the
                // CSV shown in the message.
                string valuesTxt = CsvFormat.GetCsvFromList(values);
                // With no parsed values the text reads "No LHC values present." and the result
                // stays Message. Otherwise the parsed values, 0 and hll are listed as the range.
                sbLhx.Append(values.Count == 0 ? String.Format("No {0} values present.", "LHC") : String.Format("Each of the following {0} values [{1}] shall be in the Inclusive Range ({2}) to ({3}).", "LHC", valuesTxt, 0, hll));
                results.Add(new Result(eLevel.L2, testNameLhx, result, sbLhx.ToString()));

                // Both the result and the values list are reset so that LHC outcomes cannot carry
                // into the RHC test.
                result = eResult.Message;
                values = new List<uint>();
                foreach (ValueElement ele in rhcEles)
                {
                    uint val;
                    if (ele != null && ele.GetValueUint(out val, ele.AllowWhiteSpace))
                    {
                        result = result == eResult.Error ? eResult.Error : AssertTest.InclusiveRange(eLevel.L2, testNameRhx, val, 0u, hll).Results;
                        values.Add(val);
                    }
                }
                valuesTxt = CsvFormat.GetCsvFromList(values);
                sbRhx.Append(values.Count == 0 ? String.Format("No {0} values present.", "RHC") : String.Format("Each of the following {0} values [{1}] shall be in the Inclusive Range ({2}) to ({3}).", "RHC", valuesTxt, 0, hll));
                results.Add(new Result(eLevel.L2, testNameRhx, result, sbRhx.ToString()));
            }

            uint vll;
            // Same logic as the HLL branch, applied to the top and bottom vertical coordinates
            // with VLL as the upper bound.
            if (vllEle == null || !vllEle.GetValueUint(out vll, vllEle.AllowWhiteSpace))
            {
                string txt =  String.Format("{0} value is ", "VLL") + (vllEle == null ? ("not present") : ("not numeric")) + " so there is no value dependency."; 
                sbTvy.Append(txt);
                sbBvy.Append(txt);
                results.Add(new Result(eLevel.L2, testNameTvy, eResult.Message, sbTvy.ToString()));
                results.Add(new Result(eLevel.L2, testNameBvy, eResult.Message, sbBvy.ToString()));
            }
            else
            {
                eResult result = eResult.Message;
                List<uint> values = new List<uint>();
                foreach (ValueElement ele in tvcEles)
                {
                    uint val;
                    if (ele != null && ele.GetValueUint(out val, ele.AllowWhiteSpace))
                    {
                        // Error is sticky here as well; otherwise each TVC value's InclusiveRange
                        // outcome against [0, vll] replaces the previous one.
                        result = result == eResult.Error ? eResult.Error : AssertTest.InclusiveRange(eLevel.L2, testNameTvy, val, 0u, vll).Results;
                        values.Add(val);
                    }
                }
                string valuesTxt = CsvFormat.GetCsvFromList(values);
                sbTvy.Append(values.Count == 0 ? String.Format("No {0} values present.", "TVC") : String.Format("Each of the following {0} values [{1}] shall be in the Inclusive Range ({2}) to ({3}).", "TVC", valuesTxt, 0, vll)); 
                results.Add(new Result(eLevel.L2, testNameTvy, result, sbTvy.ToString()));

                // Reset before the BVC loop so the TVC outcome does not leak into the BVC Result.
                result = eResult.Message;
                values = new List<uint>();
                foreach (ValueElement ele in bvcEles)
                {
                    uint val;
                    if (ele != null && ele.GetValueUint(out val, ele.AllowWhiteSpace))
                    {
                        result = result == eResult.Error ? eResult.Error : AssertTest.InclusiveRange(eLevel.L2, testNameBvy, val, 0u, vll).Results;
                        values.Add(val);
                    }
                }
                valuesTxt = CsvFormat.GetCsvFromList(values);
                sbBvy.Append(values.Count == 0 ? String.Format("No {0} values present.", "BVC") : String.Format("Each of the following {0} values [{1}] shall be in the Inclusive Range ({2}) to ({3}).", "BVC", valuesTxt, 0, vll));
                results.Add(new Result(eLevel.L2, testNameBvy, result, sbBvy.ToString()));
            }

            return results;
        }

        /// <summary>
        /// Applies the shared scale-units rule to the image horizontal and vertical pixel density
        /// elements. The test name is formatted with a null second argument, unlike the
        /// Niem-prefixed names above.
        /// </summary>
        public static Result TestConditionalSlcThpsTvps(Record rec)
        {
            string testName = rec.TestNameFormat(String.Format("SLC-THPS-TVPS-Conditional"), null);

            Xml_Information eleSlcInfo = ImageScaleUnitsCodeBase.Info;
            Xml_Information eleFirstDependentInfo = ImageHorizontalPixelDensityValueBase.Info;
            Xml_Information eleSecondDependentInfo = ImageVerticalPixelDensityValueBase.Info;

            return TestConditionalSlc(rec, eleSlcInfo, eleFirstDependentInfo, eleSecondDependentInfo, testName);
        }

        /// <summary>
        /// Same rule as the method above, applied to the capture horizontal and vertical pixel
        /// density elements.
        /// </summary>
        public static Result TestConditionalSlcShpsSvps(Record rec)
        {
            string testName = rec.TestNameFormat(String.Format("SLC-SHPS-SVPS-Conditional"), null);

            Xml_Information eleSlcInfo = ImageScaleUnitsCodeBase.Info;
            Xml_Information eleFirstDependentInfo = CaptureHorizontalPixelDensityValueBase.Info;
            Xml_Information eleSecondDependentInfo = CaptureVerticalPixelDensityValueBase.Info;

            return TestConditionalSlc(rec, eleSlcInfo, eleFirstDependentInfo, eleSecondDependentInfo, testName);
        }

        /// <summary>
        /// Unlike the other methods, a null record throws InvalidOperationException here instead of
        /// returning an empty or no result. The three conditions are handed to TestIfAThenIfBThenC
        /// in this order: scale units range, both densities present, then densities equal.
        /// </summary>
        public static Result TestConditionalSlc(Record rec, Xml_Information eleSlcInfo, Xml_Information eleFirstDependentInfo, Xml_Information eleSecondDependentInfo, string testName)
        {
            if (rec == null)
            {
                throw new InvalidOperationException("RecordTests: TestConditionalSlc - Null Record");
            }

            List<ValueElement> slcEles = rec.GetElementsByNameAndType<ValueElement>(eleSlcInfo, true);
            List<ValueElement> firstEles = rec.GetElementsByNameAndType<ValueElement>(eleFirstDependentInfo, true);
            List<ValueElement> secondEles = rec.GetElementsByNameAndType<ValueElement>(eleSecondDependentInfo, true);

            // Only the first scale units element is tested, against the inclusive bounds 1 and 2.
            // If none exists, FirstOrDefault passes null.
            CondElementValueInclusiveRange condRange = new CondElementValueInclusiveRange(eleSlcInfo, slcEles.FirstOrDefault(), 1u, 2u, false);
            CondElementPresent condFirstPresent = new CondElementPresent(eleFirstDependentInfo, firstEles, false);
            CondElementPresent condSecondPresent = new CondElementPresent(eleSecondDependentInfo, secondEles, false);
            // Grouping the two presence checks makes them a single middle condition of the
            // three-step test.
            ConditionGroup condGroup1 = new ConditionGroup(new List<IConditional> { condFirstPresent, condSecondPresent }, true, false);
            // The match compares only the first element of each density list. Either side is null
            // when that density is absent.
            CondElementsValuesMatch condValuesMatchFs = new CondElementsValuesMatch(eleFirstDependentInfo, eleSecondDependentInfo, firstEles.FirstOrDefault(), secondEles.FirstOrDefault(), false);

            return ConditionalTests.TestIfAThenIfBThenC(testName, condRange, condGroup1, condValuesMatchFs);
        }

        /// <summary>
        /// Appends one Result to the Results of every horizontal and vertical position element.
        /// Each Result is evaluated from a group of a comparison with 0 and a comparison with the
        /// record's first HLL or VLL element.
        /// </summary>
        public static void AddValuesHpoVpo(Record rec, uint minVal)
        {
            if (rec == null)
            {
                // A null record adds nothing and raises no error.
                return;
            }

            Xml_Information hpoInfo = PositionHorizontalCoordinateValueBase.Info;
            Xml_Information vpoInfo = PositionVerticalCoordinateValueBase.Info;
            Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;

            List<ValueElement> hpoEles = rec.GetElementsByNameAndType<ValueElement>(hpoInfo, true);
            List<ValueElement> vpoEles = rec.GetElementsByNameAndType<ValueElement>(vpoInfo, true);
            // FirstOrDefault gives null when the record has no HLL or VLL, and that null is passed
            // on to CondElementsValueCompare.
            ValueElement hllEle = (rec.GetElementsByNameAndType<ValueElement>(hllInfo, true)).FirstOrDefault();
            ValueElement vllEle = (rec.GetElementsByNameAndType<ValueElement>(vllInfo, true)).FirstOrDefault();

            foreach (ValueElement ele in hpoEles)
            {
                // The test name comes from the element rather than the record, so each position
                // element's Result carries its own name.
                string testNameFmt = ele.TestNameFormat("ValueDependent", An2K11_Xml.Niem);
                CondElementValueCompare lessThanEquals0 = new CondElementValueCompare(hpoInfo, ele, 1, 0, true, false);
                CondElementsValueCompare lessThanOrEqualToImageHorizontalLineLength = new CondElementsValueCompare(hpoInfo, hllInfo, ele, hllEle, -1, true, false, false);
                ConditionGroup group = new ConditionGroup(new List<IConditional> { lessThanEquals0, lessThanOrEqualToImageHorizontalLineLength }, true, false);

                ele.Results.Add(ConditionalTests.TestConditional(testNameFmt, group));
            }

            // Vertical position elements are paired with the VLL element, where the horizontal
            // loop above uses HLL.
            foreach (ValueElement ele in vpoEles)
            {
                string testNameFmt = ele.TestNameFormat("ValueDependent", An2K11_Xml.Niem);
                CondElementValueCompare lessThanEquals0 = new CondElementValueCompare(vpoInfo, ele, 1, 0, true, false);
                CondElementsValueCompare lessThanOrEqualToImageHorizontalLineLength = new CondElementsValueCompare(vpoInfo, vllInfo, ele, vllEle, -1, true, false, false);
                ConditionGroup group = new ConditionGroup(new List<IConditional> { lessThanEquals0, lessThanOrEqualToImageHorizontalLineLength}, true, false);

                ele.Results.Add(ConditionalTests.TestConditional(testNameFmt, group));
            }
        }

        /// <summary>
        /// Adds seven if-and-only-if Results to the record. Each pairs presence of the binary image
        /// object with presence of one image attribute: HLL, VLL, scale units, horizontal density,
        /// vertical density, compression algorithm and bits per pixel. The tests use the first
        /// container matching imageContainerInfo.
        /// </summary>
        public static void AddTestsImagePresentConditional(Record rec, Xml_Information imageContainerInfo)
        {
            if (rec == null)
            {
                return;
            }

            Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;
            Xml_Information siuInfo = ImageScaleUnitsCodeBase.Info;
            Xml_Information hdpInfo = ImageHorizontalPixelDensityValueBase.Info;
            Xml_Information vdInfo = ImageVerticalPixelDensityValueBase.Info;
            Xml_Information caInfo = ImageCompressionAlgorithmTextBase.Info;
            Xml_Information bppInfo = ImageBitsPerPixelQuantityBase.Info;
            Xml_Information imgInfo = BinaryBase64ObjectBase.Info;

            ContainerElement container = rec.GetElementsByNameAndType<ContainerElement>(imageContainerInfo, true).FirstOrDefault();

            // Without the image container no Results are added at all, rather than reporting every
            // attribute as missing.
            if (container == null)
            {
                return;
            }

            // The image object is looked up with false as the second argument, while the attribute
            // lookups below pass true.
            List<ValueElement> imgEles = container.GetElementsByNameAndType<ValueElement>(imgInfo, false);
            List<ValueElement> hllEles = container.GetElementsByNameAndType<ValueElement>(hllInfo, true);
            List<ValueElement> vllEles = container.GetElementsByNameAndType<ValueElement>(vllInfo, true);
            List<ValueElement> suiEles = container.GetElementsByNameAndType<ValueElement>(siuInfo, true);
            List<ValueElement> hdpEles = container.GetElementsByNameAndType<ValueElement>(hdpInfo, true);
            List<ValueElement> vpdpEles = container.GetElementsByNameAndType<ValueElement>(vdInfo, true);
            List<ValueElement> compAlgEles = container.GetElementsByNameAndType<ValueElement>(caInfo, true);
            List<ValueElement> bppEles = container.GetElementsByNameAndType<ValueElement>(bppInfo, true);
            uint recType = rec.RecordType;

            // The one image presence condition is reused as the left side of all seven tests.
            CondElementPresent conImgPre = new CondElementPresent(imgInfo, imgEles, false);
            CondElementPresent conHllPre = new CondElementPresent(hllInfo, hllEles, false);
            CondElementPresent conVllPre = new CondElementPresent(vllInfo, vllEles, false);
            CondElementPresent conSuiPre = new CondElementPresent(siuInfo, suiEles, false);
            CondElementPresent condHdpPre = new CondElementPresent(hdpInfo, hdpEles, false);
            CondElementPresent condVdpPre = new CondElementPresent(vdInfo, vpdpEles, false);
            CondElementPresent condCaiPre = new CondElementPresent(caInfo, compAlgEles, false);
            CondElementPresent condBppPre = new CondElementPresent(bppInfo, bppEles, false);

            // "{0}.00{1}" with 6 through 9 and "{0}.0{1}" with 10 through 12 keep a three-digit
            // field part. For record type 13 the names run from "13.006-CondCode Dependent" to
            // "13.012-CondCode Dependent".
            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.00{1}-CondCode Dependent", recType, 6), null), conImgPre, conHllPre));
            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.00{1}-CondCode Dependent", recType, 7), null), conImgPre, conVllPre));
            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.00{1}-CondCode Dependent", recType, 8), null), conImgPre, conSuiPre));
            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.00{1}-CondCode Dependent", recType, 9), null), conImgPre, condHdpPre));
            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.0{1}-CondCode Dependent", recType, 10), null), conImgPre, condVdpPre));
            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.0{1}-CondCode Dependent", recType, 11), null), conImgPre, condCaiPre));
            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.0{1}-CondCode Dependent", recType, 12), null), conImgPre, condBppPre));
        }

        /// <summary>
        /// Adds one if-then Result to the record: when the element named by eleAbcInfo equals "UP",
        /// the binary image object is checked for presence. The test name is built directly rather
        /// than through TestNameFormat, for example the Niem value followed by "-14.999-CondCode
        /// Dependent" for record type 14.
        /// </summary>
        public static void AddTestsImageCondCodeDependent(Record rec, Xml_Information imageContainerInfo, Xml_Information eleAbcInfo)
        {
            string testName = String.Format("{0}-{1}.999-CondCode Dependent", An2K11_Xml.Niem, rec.RecordType);
            ContainerElement container = rec.GetElementsByNameAndType<ContainerElement>(imageContainerInfo, true).FirstOrDefault();

            // No Result is added when the image container is absent.
            if (container == null)
            {
                return;
            }

            Xml_Information imgInfo = BinaryBase64ObjectBase.Info;
            List<ValueElement> abcEles = container.GetElementsByNameAndType<ValueElement>(eleAbcInfo, true);
            List<ValueElement> imgEles = container.GetElementsByNameAndType<ValueElement>(imgInfo, false);

            // The condition is built from every matching element in the container, not only the
            // first, with "UP" as the string to match.
            CondElementValueStringEquals valueStringEqualsUp = new CondElementValueStringEquals(eleAbcInfo, abcEles, "UP", false, true);
            CondElementPresent condImgPresent = new CondElementPresent(imgInfo, imgEles, false);

            // TestIfThen receives the string condition as its premise and image presence as its
            // consequence.
            rec.Results.Add(ConditionalTests.TestIfThen(testName, valueStringEqualsUp, condImgPresent));

        }
    }
}
