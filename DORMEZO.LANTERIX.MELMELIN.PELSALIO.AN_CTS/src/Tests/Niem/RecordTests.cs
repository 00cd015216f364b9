/*
 * Builds conditional and value-dependency checks for records and turns their outcomes into Result
 * objects. Each method looks up elements by their Xml_Information descriptors, either inside an
 * image container or across the whole record. It wraps the elements in condition objects
 * (presence, value compare, inclusive range, match) and hands them to ConditionalTests or
 * AssertTest to evaluate. Some methods add results straight to rec.Results or to each value
 * element's Results; others return a Result or a List<Result> for the caller to store. Test names
 * are built from the record type number, so record 14 yields names such as
 * "14.013-14.014-Conditional". The class has no fields, so nothing carries over between calls and
 * the methods can run in any order.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MajorCasePrintSegmentOffset;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem 
    {
    /// <summary>
    /// The XmlInclude attributes list the derived types that XmlSerializer must know when they
    /// appear where a base type is declared: the condition classes, Result,
    /// InvalidOperationException and the two record types.
    /// </summary>
    [XmlInclude(typeof(Type13PackageLatentImageRecord))]
    [XmlInclude(typeof(CondElementPresent))]
    [XmlInclude(typeof(ConditionGroup))]
    [XmlInclude(typeof(CondElementValueCompare))]
    [XmlInclude(typeof(Result))]
    [XmlInclude(typeof(InvalidOperationException))]
    [XmlInclude(typeof(CondElementValueInclusiveRange))]
    [XmlInclude(typeof(CondElementsValuesMatch))]
    [XmlInclude(typeof(CondElementsValueCompare))]
    [XmlInclude(typeof(CondElementValueCompareString))]
    [XmlInclude(typeof(Type14PackageFingerprintImageRecord))]
    public static class RecordTests 
        {
        #region Conditional Checks
        /// <summary>
        /// Test Conditional - IF abc==UP THEN image data present
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="imageContainerInfo"></param>
        /// <param name="eleAbcInfo"></param>
        public static void AddTestsImageCondCodeDependent(RecordElement rec,
                                                          Xml_Information imageContainerInfo,
                                                          Xml_Information eleAbcInfo)
            {
            // The name is the Niem constant, then the record type, then a fixed ".999" suffix; for
            // record type 14 it reads "<Niem>-14.999-CondCode Dependent".
            String TestName = String.Format("{0}-{1}.999-CondCode Dependent",SharedConstants.Niem, rec.RecordType);
            // Only the first matching image container is checked. When the record has none, the
            // method adds no result at all rather than a failing one.
            ContainerElement ceImg = rec.GetElementsByNameAndType<ContainerElement>(imageContainerInfo).FirstOrDefault();
            if (ceImg == null)
                return;

            // The image data element is identified by the binary base64 object descriptor, the
            // same one the presence checks further down use.
            Xml_Information valInfo = BinaryBase64ObjectBase.Info;
            // Both lookups run inside the image container, not across the whole record. The value
            // lookup passes false as its second argument, while the abc lookup keeps the method's
            // default.
            List<ValueElement> veAbc = ceImg.GetElementsByNameAndType<ValueElement>(eleAbcInfo);
            List<ValueElement> veVals = ceImg.GetElementsByNameAndType<ValueElement>(valInfo,false);

            // The IF side compares the abc value as a string with the literal "UP", with true as
            // its last argument. The THEN side is the image data being present. TestIfThen turns
            // the pair into one Result that is appended to rec.Results.
            CondElementValueCompareString ceAbcEquals = new CondElementValueCompareString(eleAbcInfo, veAbc, "UP", true);
            CondElementPresent cePresent = new CondElementPresent(valInfo, veVals,false);

            rec.Results.Add(ConditionalTests.TestIfThen(TestName, ceAbcEquals, cePresent));

            } // end ImageCondCodeDependent

        /// <summary>
        /// Test Conditional - IF HPO&VPO present THEN HLL&VLL Present...
        /// </summary>
        /// <param name="imageContainer"></param>
        /// <param name="testCsp"></param>
        public static void AddTestsImagePresentConditional(RecordElement rec,
                                                           Xml_Information imageContainerInfo,
                                                          bool testCsp=false)
            {
            // A null record adds nothing, and so does a record without a matching image container
            // further down.
            if (rec == null)
                return;
            Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;
            Xml_Information isucInfo = ImageScaleUnitsCodeBase.Info;
            Xml_Information hpoInfo = ImageHorizontalPixelDensityValueBase.Info;
            Xml_Information vpoInfo = ImageVerticalPixelDensityValueBase.Info;
            Xml_Information caInfo = ImageCompressionAlgorithmTextBase.Info;
            Xml_Information bppInfo = ImageBitsPerPixelQuantityBase.Info;
            Xml_Information cspInfo = ImageColorSpaceCodeBase.Info;
            Xml_Information valInfo = BinaryBase64ObjectBase.Info;
            // All nine descriptors are looked up under this one container, so a field placed
            // elsewhere in the record counts as absent.
            ContainerElement image = rec.GetElementsByNameAndType<ContainerElement>(imageContainerInfo).FirstOrDefault();
            if (image == null)
                return;
            List<ValueElement> veVal = image.GetElementsByNameAndType<ValueElement>(valInfo,false);
            List<ValueElement> veHll = image.GetElementsByNameAndType<ValueElement>(hllInfo);
            List<ValueElement> veVll = image.GetElementsByNameAndType<ValueElement>(vllInfo);
            List<ValueElement> veIsuc = image.GetElementsByNameAndType<ValueElement>(isucInfo);
            List<ValueElement> veHpo = image.GetElementsByNameAndType<ValueElement>(hpoInfo);
            List<ValueElement> veVpo = image.GetElementsByNameAndType<ValueElement>(vpoInfo);
            List<ValueElement> veCa = image.GetElementsByNameAndType<ValueElement>(caInfo);
            List<ValueElement> veBpp = image.GetElementsByNameAndType<ValueElement>(bppInfo);
            List<ValueElement> veCsp = image.GetElementsByNameAndType<ValueElement>(cspInfo);

            // Every presence condition gets false as its last argument, the same as the
            // data-present condition that each one is paired with.
            CondElementPresent valPresent = new CondElementPresent(valInfo, veVal,false);
            CondElementPresent hllPresent = new CondElementPresent(hllInfo, veHll,false);
            CondElementPresent vllPresent = new CondElementPresent(vllInfo, veVll,false);
            CondElementPresent isucPresent = new CondElementPresent(isucInfo, veIsuc,false);
            CondElementPresent hpoPresent = new CondElementPresent(hpoInfo, veHpo,false);
            CondElementPresent vpoPresent = new CondElementPresent(vpoInfo, veVpo,false);
            CondElementPresent caPresent = new CondElementPresent(caInfo, veCa,false);
            CondElementPresent bppPresent = new CondElementPresent(bppInfo, veBpp,false);
            CondElementPresent cspPresent = new CondElementPresent(cspInfo, veCsp, false);

            // Each pairing is an if-and-only-if: image data presence must coincide with the
            // partner field's presence, in both directions. Names zero-pad the test number by
            // hand. Numbers 6 to 9 use ".00" and 10 to 12 use ".0", so record 14 gives "14.006" to
            // "14.009" and then "14.010" to "14.012"; putting 10 through the ".00" format would
            // read "14.0010".
            UInt32 type = rec.RecordType;
            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.00{1}-CondCode Dependent", type, 6), null),
                                                             valPresent, hllPresent));

            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.00{1}-CondCode Dependent", type, 7), null),
                                                             valPresent, vllPresent));

            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.00{1}-CondCode Dependent", type, 8), null),
                                                             valPresent, isucPresent));

            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.00{1}-CondCode Dependent", type, 9), null),
                                                             valPresent, hpoPresent));

            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.0{1}-CondCode Dependent", type, 10), null),
                                                             valPresent, vpoPresent));

            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.0{1}-CondCode Dependent", type, 11), null),
                                                             valPresent, caPresent));

            rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.0{1}-CondCode Dependent", type, 12), null),
                                                             valPresent, bppPresent));
            // The color space pairing is optional. Its number is 12 for record type 10 and 13
            // otherwise, so type 14 gives "14.013-CondCode Dependent".
            if (testCsp)
                {
                Int32 testNo = type == 10 ? 12 : 13;
                rec.Results.Add(ConditionalTests.TestIfAndOnlyIf(rec.TestNameFormat(String.Format("{0}.0{1}-CondCode Dependent", type, testNo), null),
                                                             valPresent, cspPresent));
                }
            } // end ImagePresentConditional


            /// <param name="rec"></param>
            /// <param name="minVal">Minimum value of HPO/VPO (caller should check value)</param>
            /// <param name="equalToPasses">True means a value equal to HLL/VLL passes</param>
            public static void AddValuesHpoVpo(RecordElement rec,  
                                               UInt32 minVal,
                                               Boolean equalToPasses=true)
                {
                // A null record adds nothing.
                if (rec == null)
                    return;

                Xml_Information hpocInfo = PositionHorizontalCoordinateValueBase.Info;
                Xml_Information vpocInfo = PositionVerticalCoordinateValueBase.Info;
                Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
                Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;
                // Coordinates are gathered from the whole record, so every HPO and VPO coordinate
                // element anywhere in it is checked. Only the first HLL and the first VLL act as
                // partners, and either may be null when absent; the null is passed on to the
                // comparison as it is.
                List<ValueElement> veHpos = rec.GetElementsByNameAndType<ValueElement>(hpocInfo);
                List<ValueElement> veVpos = rec.GetElementsByNameAndType<ValueElement>(vpocInfo);
                ValueElement veHll = rec.GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
                ValueElement veVll = rec.GetElementsByNameAndType<ValueElement>(vllInfo).FirstOrDefault();

                String hpocTestName;
                String vpocTestName;
                CondElementValueCompare hpocGreaterThanMin;
                CondElementsValueCompare hpocRelationalCheck;
                ConditionGroup hpocGroupCheck;

                CondElementValueCompare vpocGreaterThanMin;
                CondElementsValueCompare vpocRelationalCheck;
                ConditionGroup vpocGroupCheck;

                // ToList iterates a copy of the lookup result. Each coordinate gets its own AND
                // group of two conditions: a single-value comparison built with 1, 0, true, and a
                // two-element comparison against HLL built with -1 and the caller's equalToPasses.
                // The Result goes on the coordinate element's own Results, not on rec.Results.
                foreach (ValueElement ve in veHpos.ToList())
                    {
                    hpocTestName = ve.TestNameFormat("ValueDependent", SharedConstants.Niem);
                    hpocGreaterThanMin = new CondElementValueCompare(hpocInfo, ve, 1, 0, true);
                    hpocRelationalCheck = new CondElementsValueCompare(hpocInfo, hllInfo, ve, veHll, -1, equalToPasses);
                    hpocGroupCheck = new ConditionGroup(new List<IConditional> { hpocGreaterThanMin, hpocRelationalCheck }, and: true);
                    ve.Results.Add(ConditionalTests.TestConditional(hpocTestName, hpocGroupCheck));
                    } // end foreach hpoc

                // The vertical axis follows the same pattern, with VLL as the partner element and
                // its own test name per coordinate.
                foreach (ValueElement ve in veVpos.ToList())
                    {
                    vpocTestName = ve.TestNameFormat("ValueDependent", SharedConstants.Niem);
                    vpocGreaterThanMin = new CondElementValueCompare(vpocInfo, ve, 1, 0, true);
                    vpocRelationalCheck = new CondElementsValueCompare(vpocInfo, vllInfo, ve, veVll, -1, equalToPasses);
                    vpocGroupCheck = new ConditionGroup(new List<IConditional> { vpocGreaterThanMin, vpocRelationalCheck }, and: true);
                    ve.Results.Add(ConditionalTests.TestConditional(vpocTestName, vpocGroupCheck));
                    } // end foreach vpoc

                }// end test hll/hpo present


            /// <summary>
            /// If the SLC == 1 (SHPS&SVPS) or 2 (THPS&TVPS) then check if the FIELDS are present.
            /// If they are check if they match the value passed in... 
            /// </summary>
            /// <param name="rec"></param>
            /// <param name="eleSlcInfo"></param>
            /// <param name="eleFirstDependentInfo"></param>
            /// <param name="eleSecondDependentInfo"></param>
            /// <param name="testName"></param>
            /// <returns></returns>
            public static Result TestConditionalSlc(RecordElement rec,
                                                    Xml_Information eleSlcInfo,
                                                    Xml_Information eleFirstDependentInfo,
                                                    Xml_Information eleSecondDependentInfo,
                                                    String testName)
                {
                // Unlike the other methods, a null record here throws instead of returning
                // quietly.
                if (rec == null)
                    throw new InvalidOperationException ("RecordTests: TestConditionalSlc - Null Record");
                    
                List<ValueElement> veSlc =  rec.GetElementsByNameAndType<ValueElement>(eleSlcInfo);
                List<ValueElement> veDepFirst = rec.GetElementsByNameAndType<ValueElement>(eleFirstDependentInfo);
                List<ValueElement> veDepSecond = rec.GetElementsByNameAndType<ValueElement>(eleSecondDependentInfo);

                // Only the first SLC element is tested, against the inclusive range 1u to 2u; with
                // no SLC element, null is passed on. Presence is judged on the full dependent
                // lists, while the match uses only the first element of each list.
                CondElementValueInclusiveRange cevirSlc = new CondElementValueInclusiveRange(eleSlcInfo, veSlc.FirstOrDefault(), 1u, 2u, false);
                CondElementPresent cepFirstDependent = new CondElementPresent(eleFirstDependentInfo, veDepFirst,false);
                CondElementPresent cepSecondDependent = new CondElementPresent(eleSecondDependentInfo, veDepSecond,false);
                ConditionGroup cgPresentCheck = new ConditionGroup(new List<IConditional> { cepFirstDependent, cepSecondDependent }, and: true);
                CondElementsValuesMatch cevsmDependentMatch = new CondElementsValuesMatch(eleFirstDependentInfo, eleSecondDependentInfo, veDepFirst.FirstOrDefault(), veDepSecond.FirstOrDefault(), false);
                
                // The chain reads: if SLC lies in 1..2, then if both dependents are present, then
                // their first values must match. TestIfAThenIfBThenC decides the outcome. For
                // example, an SLC of 2 falls inside the range and an SLC of 3 does not.
                return ConditionalTests.TestIfAThenIfBThenC(testName, cevirSlc, cgPresentCheck, cevsmDependentMatch);
                } // end test conditional slc

            
        /// <summary>
        /// TestConditionalSlcShpsSvps
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
            public static Result TestConditionalSlcShpsSvps(RecordElement rec)
                {
                // rec is dereferenced here before TestConditionalSlc checks it, so a null record
                // raises a NullReferenceException at this point rather than the
                // InvalidOperationException thrown there.
                String testName = rec.TestNameFormat("SLC-SHPS-SVPS-Conditional",null);
                // SLC is read from the image scale units code element. The dependents are the
                // capture horizontal and vertical pixel density values.
                Xml_Information isucInfo = ImageScaleUnitsCodeBase.Info;
                Xml_Information shpsInfo = CaptureHorizontalPixelDensityValueBase.Info;
                Xml_Information svpsInfo = CaptureVerticalPixelDensityValueBase.Info;
                return TestConditionalSlc(rec, isucInfo, shpsInfo, svpsInfo, testName);
                } // end record - conditionalSlc &( SHPS-SVPS)

            /// <summary>
            ///TestConditionalSlcThpsTvps
            /// </summary>
            /// <param name="rec"></param>
            /// <returns></returns>
            public static Result TestConditionalSlcThpsTvps(RecordElement rec)
                {
                String testName = rec.TestNameFormat("SLC-THPS-TVPS-Conditional", null);
                Xml_Information isucInfo = ImageScaleUnitsCodeBase.Info;
                // Here the dependents are the image pixel density values, the same descriptors
                // that AddTestsImagePresentConditional uses for HPO and VPO.
                Xml_Information thpsInfo = ImageHorizontalPixelDensityValueBase.Info;
                Xml_Information tvpsInfo = ImageVerticalPixelDensityValueBase.Info;
                return TestConditionalSlc(rec, isucInfo, thpsInfo, tvpsInfo, testName);
                } // end record - conditionalSlc &( THPS-TVPS)


        /// <summary>
        /// Returns two results for Type13 and Type14 records, or an empty list for a null record or
        /// any other record type. The FGP descriptor differs per type: a fixed FingerPositionCode
        /// descriptor for Type14, and one supplied by the record itself for Type13.
        /// </summary>
        public static List<Result> TestElementsConditionalRecs13And14(RecordElement rec)
                {
                List<Result> results = new List<Result>();
                if (rec == null)
                    return results;

                ContainerElement image;
                Xml_Information fgiInfo;
                // The list starts empty, so when the record has no image container the FGP list
                // stays empty rather than null. image needs no initial value because the final
                // else returns before it is read.
                List<ValueElement> veFgp = new List<ValueElement>();
                if(rec is Type14PackageFingerprintImageRecord)
                    {
                    Type14PackageFingerprintImageRecord rt14 = rec as Type14PackageFingerprintImageRecord;
                    image = rt14.GetImageContainer();
                    fgiInfo = FingerPositionCodeBase.Info;
                    if (image != null)
                        veFgp = image.GetElementsByNameAndType<ValueElement>(fgiInfo,false);
                    }
                else if (rec is Type13PackageLatentImageRecord)
                    {
                    Type13PackageLatentImageRecord rt13 = rec as Type13PackageLatentImageRecord;
                    image = rt13.GetImageContainer();
                    fgiInfo = rt13.GetFgpInfo();
                    if (image != null)
                        veFgp = image.GetElementsByNameAndType<ValueElement>(fgiInfo,false);
                    }
                else
                    { return results; }
          

                UInt32 recNo = rec.RecordType;
           
                // For record 14 the names read "14.013-14.014-Conditional" and
                // "14.013-14.015-Conditional", because {0} appears twice in each format.
                String mcpInTestName = rec.TestNameFormat(String.Format("{0}.013-{0}.014-Conditional", recNo), SharedConstants.Niem);
                String mcpsoInTestName = rec.TestNameFormat(String.Format("{0}.013-{0}.015-Conditional", recNo), SharedConstants.Niem);

                Xml_Information fpiiMcpInfo = Type14_FingerprintImageMajorCasePrint.Info;
                Xml_Information mcpFgpInfo = FingerPositionCodeBase.Info;
                Xml_Information mcpciInfo = MajorCasePrintCodeBase.Info;
                Xml_Information mcpsInfo = MajorCasePrintSegmentOffsetBase.Info;
                
                // A missing image container or a missing major case print element leaves all three
                // lists null, and these nulls go straight into the presence conditions.
                Element mcp = image == null ? null : image.GetElementsByName(fpiiMcpInfo,false).FirstOrDefault();
                List<Element> mcpFgpList = mcp == null ? null : mcp.GetElementsByName(mcpFgpInfo,false);
                List<Element> mcpciList = mcp == null ? null : mcp.GetElementsByName(mcpciInfo,false);
                List<Element> mcpOffsetList = mcp == null ? null : mcp.GetElementsByName(mcpsInfo,false);
                
                CondElementPresent fgpPresent = new CondElementPresent(mcpFgpInfo, mcpFgpList,false);
                CondElementPresent mcpciPresent = new CondElementPresent(mcpciInfo, mcpciList,false);
                // The first check requires both FGP and major case print code under the major case
                // print element, joined with AND.
                ConditionGroup presentGroup = new ConditionGroup(new List<IConditional> { fgpPresent, mcpciPresent }, and: true);

                // The FGP condition is built with 0, 19u, true, true. It is evaluated against the
                // FGP values found directly in the image container, not the ones under the major
                // case print element.
                CondElementValueCompare fgpEqual0Or19 = new CondElementValueCompare(fgiInfo, veFgp, 0, 19u, true,true);
                // This is an if-and-only-if: the major case print pair is present exactly when the
                // FGP condition holds.
                Result mcpInResult = ConditionalTests.TestIfAndOnlyIf(mcpInTestName, presentGroup, fgpEqual0Or19);

                CondElementPresent mcpsoPresent = new CondElementPresent(mcpsInfo, mcpOffsetList, false);
                // The second check uses a separate condition object built with the same arguments,
                // paired with the presence of the segment offset.
                CondElementValueCompare fgpEqual0Or19b  = new CondElementValueCompare(fgiInfo, veFgp, 0, 19u, true, true);
                Result mcpSoInResult = ConditionalTests.TestIfAndOnlyIf(mcpsoInTestName, mcpsoPresent, fgpEqual0Or19b);

                // The order is fixed: the 014 result first, then the 015 result.
                results.Add(mcpInResult);
                results.Add(mcpSoInResult);
                return results;
                }


        /// <summary>
        /// Checks LHC and RHC against HLL, and TVC and BVC against VLL, in Type13 and Type14
        /// records. A null record or any other record type returns an empty list.
        /// </summary>
        public static List<Result> TestHllVllDependentValuesRecs13And14(RecordElement rec)
            {
            List<Result> results = new List<Result>();
            if (rec == null ||
                !(rec is Type14PackageFingerprintImageRecord) && !(rec is Type13PackageLatentImageRecord))
                return results;
            UInt32 recNo = rec.RecordType;
            Xml_Information lhcInfo = SegmentLeftHorizontalCoordinateValueBase.Info;
            Xml_Information rhcInfo = SegmentRightHorizontalCoordinateValueBase.Info;
            Xml_Information tvcInfo = SegmentTopVerticalCoordinateValueBase.Info;
            Xml_Information bvcInfo = SegmentBottomVerticalCoordinateValueBase.Info;
            Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;

            // Names follow "<type>.015-<abbr>-ValueDependent", for example
            // "14.015-LHC-ValueDependent".
            String lhcTestName = rec.TestNameFormat(String.Format("{0}.015-{1}-ValueDependent", recNo, "LHC"), SharedConstants.Niem);
            String rhcTestName = rec.TestNameFormat(String.Format("{0}.015-{1}-ValueDependent", recNo, "RHC"), SharedConstants.Niem);
            String tvcTestName = rec.TestNameFormat(String.Format("{0}.015-{1}-ValueDependent", recNo, "TVC"), SharedConstants.Niem);
            String bvcTestName = rec.TestNameFormat(String.Format("{0}.015-{1}-ValueDependent", recNo, "BVC"), SharedConstants.Niem);
            // Every comment starts with this rule sentence and later gets exactly one detail
            // sentence appended, so each one starts out as a StringBuilder.
            String commentToAddValid = "Each <{0}> ({1}) value shall be greater than or equal to 0 and less than or equal to the value of <{2}> ({3}). ";
            StringBuilder lhcComment = new StringBuilder( String.Format(commentToAddValid,lhcInfo.FullyQualifiedElementName,"LHC",hllInfo.FullyQualifiedElementName,"HLL"));
            StringBuilder rhcComment = new StringBuilder( String.Format(commentToAddValid,rhcInfo.FullyQualifiedElementName, "RHC",hllInfo.FullyQualifiedElementName,"HLL"));
            StringBuilder tvcComment = new StringBuilder( String.Format(commentToAddValid,tvcInfo.FullyQualifiedElementName,"TVC", vllInfo.FullyQualifiedElementName, "VLL"));
            StringBuilder bvcComment = new StringBuilder( String.Format(commentToAddValid,bvcInfo.FullyQualifiedElementName, "BVC", vllInfo.FullyQualifiedElementName, "VLL"));

            // Only the first HLL and the first VLL anywhere in the record set the upper bounds.
            ValueElement veHll = rec.GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
            ValueElement veVll = rec.GetElementsByNameAndType<ValueElement>(vllInfo).FirstOrDefault();
            List<ValueElement> veLhc = rec.GetElementsByNameAndType<ValueElement>(lhcInfo);
            List<ValueElement> veRhc = rec.GetElementsByNameAndType<ValueElement>(rhcInfo);
            List<ValueElement> veTvc = rec.GetElementsByNameAndType<ValueElement>(tvcInfo);
            List<ValueElement> veBvc = rec.GetElementsByNameAndType<ValueElement>(bvcInfo);

            UInt32 hllMax;
            // A missing or non-numeric HLL skips the horizontal checks. LHC and RHC then each get
            // a Message result whose comment ends with, for example, "HLL value is not present so
            // there is no value dependency."
            if (veHll == null || !veHll.GetValueUint(out hllMax,veHll.AllowWhiteSpace))
                {
                String failComment = String.Format("{0} value is ", "HLL") + 
                                     (veHll==null ? "not present" : "not numeric") + " so there is no value dependency.";
                lhcComment.Append(failComment);
                rhcComment.Append(failComment);
                results.Add(new Result(eLevel.L1, lhcTestName, eResult.Message, lhcComment.ToString()));
                results.Add(new Result(eLevel.L1, rhcTestName, eResult.Message, rhcComment.ToString()));
                }  // end hll invalid
            else
                {
                //Check all Left/Right hand coordinates against hll(or message if none or hll invalid).
                eResult eLhc = eResult.Message;
                // The LHC result starts as Message and stays Message when no LHC parses. Once any
                // InclusiveRange call returns Error, later values cannot change it. Until then
                // each call replaces the previous result, so the last value checked decides.
                List<UInt32> lhcsList = new List<uint>();
                foreach (ValueElement ve in veLhc.ToList())
                    {
                    UInt32 value;
                    // Null or non-numeric entries are skipped without a result: they are neither
                    // checked nor listed. For example, entries "12", "x", "40" with HLL 500 check
                    // 12 and 40 against 0..500 and list only those two.
                    if (ve != null && ve.GetValueUint(out value,ve.AllowWhiteSpace))
                        {
                        // Only the Results field of the assertion is kept; the assertion's own
                        // Result object is not added to the returned list.
                        eLhc = eLhc == eResult.Error ? eResult.Error : AssertTest.InclusiveRange(eLevel.L1, lhcTestName, value, 0u, hllMax).Results;
                        lhcsList.Add(value);
                        }//end if valid value
                    }// end for each lhc
                String lhcValsCsv = CsvFormat.GetCsvFromList(lhcsList);
                // With values 12 and 40 and HLL 500, the detail reads "Each of the following LHC
                // values [<12 and 40 as CSV>] shall be in the Inclusive Range (0) to (500)."
                lhcComment.Append(lhcsList.Count == 0 ? String.Format("No {0} values present.","LHC") :
                    String.Format("Each of the following {0} values [{1}] shall be in the Inclusive Range ({2}) to ({3}).","LHC",lhcValsCsv,0u,hllMax));

                results.Add(new Result(eLevel.L1, lhcTestName, eLhc, lhcComment.ToString()));

                // Right-hand coordinates repeat the left-hand steps against the same HLL bound.
                eResult eRhc = eResult.Message;
                List<UInt32> rhcsList = new List<uint>();
                foreach (ValueElement ve in veRhc.ToList())
                    {
                    UInt32 value;
                    if (ve != null && ve.GetValueUint(out value,ve.AllowWhiteSpace))
                        {
                        eRhc = eRhc == eResult.Error ? eResult.Error : AssertTest.InclusiveRange(eLevel.L1, rhcTestName, value, 0u, hllMax).Results;
                        rhcsList.Add(value);
                        }//end if valid value
                    }// end for each rhc
                String rhcValsCsv = CsvFormat.GetCsvFromList(rhcsList);
                rhcComment.Append(rhcsList.Count == 0 ? String.Format("No {0} values present.","RHC") :
                    String.Format("Each of the following {0} values [{1}] shall be in the Inclusive Range ({2}) to ({3}).","RHC",rhcValsCsv,0u,hllMax));
                results.Add(new Result(eLevel.L1, rhcTestName, eRhc, rhcComment.ToString()));
                }// end valid hll

            UInt32 vllMax;
            // The vertical checks mirror the horizontal ones with VLL and run on their own: an
            // invalid HLL does not stop the TVC and BVC checks.
            if (veVll == null || !veVll.GetValueUint(out vllMax,veVll.AllowWhiteSpace))
                {
                String failComment = String.Format("{0} value is ", "VLL") + 
                                     (veVll == null ? "not present" : "not numeric") + " so there is no value dependency.";
                tvcComment.Append(failComment);
                bvcComment.Append(failComment);
                results.Add(new Result(eLevel.L1, tvcTestName, eResult.Message, tvcComment.ToString()));
                results.Add(new Result(eLevel.L1, bvcTestName, eResult.Message, bvcComment.ToString()));
                }  // end vll invalid
            else
                {
                //Check all Top/Bot hand coordinates against vll(or message if none or vll invalid).
                eResult eTvc = eResult.Message;
                // The same sticky-Error rule as for LHC applies: Error holds once seen, and
                // otherwise the result for the last value checked stands.
                List<UInt32> tvcsList = new List<uint>();
                foreach (ValueElement ve in veTvc.ToList())
                    {
                    UInt32 value;
                    if (ve != null && ve.GetValueUint(out value,ve.AllowWhiteSpace))
                        {
                        eTvc = eTvc == eResult.Error ? eResult.Error : AssertTest.InclusiveRange(eLevel.L1, tvcTestName, value, 0u, vllMax).Results;
                        tvcsList.Add(value);
                        }//end if valid value
                    }// end for each tvc
                String tvcValsCsv = CsvFormat.GetCsvFromList(tvcsList);
                tvcComment.Append(tvcsList.Count == 0 ? String.Format("No {0} values present.","TVC") :
                    String.Format("Each of the following {0} values [{1}] shall be in the Inclusive Range ({2}) to ({3}).","TVC",tvcValsCsv,0u,vllMax));
                results.Add(new Result(eLevel.L1, tvcTestName, eTvc, tvcComment.ToString()));

                eResult eBvc = eResult.Message;
                List<UInt32> bvcsList = new List<uint>();
                // BVC repeats the TVC steps against the same VLL bound, and its own comment gets
                // its own detail.
                foreach (ValueElement ve in veBvc.ToList())
                    {
                    UInt32 value;
                    if (ve != null && ve.GetValueUint(out value,ve.AllowWhiteSpace))
                        {
                        eBvc = eBvc == eResult.Error ? eResult.Error : AssertTest.InclusiveRange(eLevel.L1, bvcTestName, value, 0u, vllMax).Results;
                        bvcsList.Add(value);
                        }//end if valid value
                    }// end for each bvc
                String bvcValsCsv = CsvFormat.GetCsvFromList(bvcsList);
                bvcComment.Append(bvcsList.Count == 0 ? String.Format("No {0} values present.","BVC") :
                    String.Format("Each of the following {0} values [{1}] shall be in the Inclusive Range ({2}) to ({3}).","BVC",bvcValsCsv,0u,vllMax));
                results.Add(new Result(eLevel.L1, bvcTestName, eBvc, bvcComment.ToString()));
                }//end valid vll

            // When the record type matches, the list always holds four results in the order LHC,
            // RHC, TVC, BVC, whether or not the bounds were valid.
            return results;
            }//end RecHllVll test
        #endregion tests
        }
    }
