/*
 * Runs subfield-level conformance checks on traditional fields and turns each check into a Result.
 * Each method builds a test name, finds the information items it needs through SubFieldUtilities,
 * and then either returns one Result or appends Results to a subfield's or field's Results list.
 * Character, count and opaque-value checks are handed to TraditionalCts.GenericTester. Conditional
 * checks pair CondInfoItemsPresent and CondValueTest objects and evaluate them through
 * ConditionalTests. The NOP checks parse information items as unsigned integers, and the vertex
 * check builds Points from them that can feed a polygon side-crossing check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.Point;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    /// <summary>
    /// Holds no fields, so calls can come in any order; each method works only on the subfield or
    /// field passed to it and that object's Results collections.
    /// </summary>
    public class SubFieldLevelTests
    {
        #region addTestCond Functions
        /// <summary>
        /// Records whether the item described by thenVd is present whenever the item described by
        /// ifVd is present; with iff set, the check runs in both directions. A null index is passed
        /// through unchanged to the presence conditions.
        /// </summary>
        public virtual void AddTestCondIfItemPresentThenItemPresent(ISubField sf, ValueDescriptions ifVd, ValueDescriptions thenVd, bool iff = false, int? ifIiIdx = null, int? thenIiIdx = null)
        {
            // With if mnemonic "A" and then mnemonic "B", the text "A-B-Conditional" is handed to
            // the subfield's TestNameFormat to get the final name.
            var testName = sf.TestNameFormat(string.Format("{0}-{1}-Conditional", ifVd.Mnemonic, thenVd.Mnemonic));
            TestCondIfItemPresentThenItemPresent(testName: testName, sf: sf, ifVd: ifVd, thenVd: thenVd, ifIiIdx: ifIiIdx, thenIiIdx: thenIiIdx, iff: iff);
        }

        /// <summary>
        /// The consequent is a ValueTest over the matching items rather than mere presence;
        /// passIfAnyValid goes straight to CondValueTest.
        /// </summary>
        public virtual void AddTestCondIfItemPresentThenValueConstraint(ISubField sf, ValueDescriptions ifVd, ValueDescriptions thenVd, ValueTest thenVt, bool iff = false, bool passIfAnyValid = false, int? ifIiIdx = null, int? thenIiIdx = null)
        {
            var testName = sf.TestNameFormat(string.Format("{0}-{1}-Conditional", ifVd.Mnemonic, thenVd.Mnemonic));
            TestCondIfItemPresentThenValueConstraint(testName: testName, sf: sf, ifVd: ifVd, thenVd: thenVd, ifIiIdx: ifIiIdx, thenIiIdx: thenIiIdx, thenVt: thenVt, iff: iff, passIfAnyValid: passIfAnyValid);            
        }

        /// <summary>
        /// Mirror of the method above: the value test is the antecedent and presence of the thenVd
        /// item is the consequent.
        /// </summary>
        public virtual void AddTestCondIfValueConstraintThenItemPresent(ISubField sf, ValueDescriptions ifVd, ValueTest ifVt, ValueDescriptions thenVd, bool iff = false, bool passIfAnyValid = false, int? ifIiIdx = null, int? thenIiIdx = null)
        {
            var testName = sf.TestNameFormat(string.Format("{0}-{1}-Conditional", ifVd.Mnemonic, thenVd.Mnemonic));
            TestCondIfValueConstraintThenItemPresent(testName: testName, sf: sf, ifVd: ifVd, ifIiIdx: ifIiIdx, thenVd: thenVd, thenIiIdx: thenIiIdx, ifVt: ifVt, iff: iff, passIfAnyValid: passIfAnyValid);
        }

        #endregion

        #region subField-level test functions

        /// <summary>
        /// The binary flag only switches the label between ByteCount and CharCount; the count
        /// itself is judged by GenericTester.
        /// </summary>
        public Result CharCountEquals(SubField sf, uint sfNum, uint val, bool binary = false)
        {
            string binString = binary ? "ByteCount" : "CharCount";
            // A null subfield gives the bare label; otherwise sfNum only numbers the subfield
            // inside the name.
            string testName = sf == null 
                ? binString 
                : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, sfNum, binString);
            InformationItem tempII = SubFieldUtilities.GetSingleInformationItem(sf);
            return TraditionalCts.GenericTester.CharCountEquals(tempII, val, testName);
        }
        
        /// <summary>
        /// Same naming and item lookup as CharCountEquals, with min and max passed through for a
        /// range check.
        /// </summary>
        public Result CharCountRange(SubField sf, uint sfNum, uint min, uint max, bool binary = false)
        {
            string binString = binary ? "ByteCount" : "CharCount";
            string testName = sf == null 
                ? binString
                : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, sfNum, binString);
            InformationItem tempII = SubFieldUtilities.GetSingleInformationItem(sf);
            return TraditionalCts.GenericTester.CharCountRange(tempII, min, max, testName);
        }


        /// <summary>
        /// Returns an L1 Error without calling GenericTester when the subfield has no item or only
        /// empty data, because there are no characters whose type could be checked.
        /// </summary>
        public Result CharType (SubField sf, uint sfNum, eCharType charType, byte[] special = null)
        {
            string testName = sf == null 
                ? "CharType" 
                : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, sfNum, "CharType");
            InformationItem tempII = SubFieldUtilities.GetSingleInformationItem(sf);
            // True when the item is missing or its data is null or empty.
            if (!(tempII != null && !ByteUtilities.IsNullOrEmpty(tempII.Data)))
            {
                testName = TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, sfNum, 
                    "CharType: Cannot Test Character Type (Empty Data)");
                return new Result(eLevel.L1, testName, eResult.Error);
            }

            return TraditionalCts.GenericTester.CharType(tempII, charType, testName, special);
        }

        /// <summary>
        /// Overload without a subfield number; its names use the "-Subfield-" form of
        /// TestNameFormatRepeatingValues.
        /// </summary>
        public Result CharType(SubField sf, eCharType charType, byte[] special = null)
        {
            string testName = sf == null
                ? "CharType"
                : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, "CharType");
            InformationItem tempII = SubFieldUtilities.GetSingleInformationItem(sf);
            if (!(tempII != null && !ByteUtilities.IsNullOrEmpty(tempII.Data)))
            {
                testName = TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, "CharType: Cannot Test Character Type (Empty Data)");
                return new Result(eLevel.L1, testName, eResult.Error);
            }

            return TraditionalCts.GenericTester.CharType(tempII, charType, testName, special);
        }

        /// <summary>
        /// Throws InvalidOperationException instead of returning a Result unless the subfield
        /// exists and holds exactly one information item.
        /// </summary>
        public Result CharTypeNotReserved (ISubField sf)
        {
            if (sf == null || sf.InformationItems.Count != 1)
            {
                throw new InvalidOperationException("CharTypeReserved: Subfield does exist or is not of type SubfieldsRepeatingValues");
            }

            // The subfield's raw data is checked as a whole under the fixed name "Reserved
            // Character Types".
            var data = SubFieldUtilities.GetData(sf);
            return TraditionalCts.GenericTester.CharTypeNotReserved(data, "Reserved Character Types");
        }
        
        /// <summary>
        /// The InfoItemCount name is the bare label for a null subfield, otherwise the subfield's
        /// own TestNameFormat.
        /// </summary>
        public Result InfoItemCountAllMandatory(ISubField subfield, uint numMandatory)
        {
            string testName = subfield == null
                ? "InfoItemCount"
                : subfield.TestNameFormat("InfoItemCount");            
            return TraditionalCts.GenericTester.InfoItemCountAllMandatory(subfield, numMandatory, testName);                   
        }

        /// <summary>
        /// Same naming as the all-mandatory variant; numOptional is passed through to
        /// GenericTester.
        /// </summary>
        public Result InfoItemCountAllOptional(ISubField subfield, uint numOptional)
        {
            string testName = subfield == null
                ? "InfoItemCount"
                : subfield.TestNameFormat("InfoItemCount");
            return TraditionalCts.GenericTester.InfoItemCountAllOptional(subfield, numOptional, testName);               
        }

        /// <summary>
        /// Each subfield gets its own count Result, and nothing is added at field level.
        /// </summary>
        public void InfoItemCountMandatoryAllSubfields(TaggedField field, uint numMandatory)
        {
            foreach (var sf in field.SubFields)
            {
                sf.Results.Add(InfoItemCountAllMandatory(sf, numMandatory));
            }
        }

        /// <summary>
        /// Null subfield entries are skipped; each other subfield gets one Result, based on the
        /// total item count and the list of mandatory indexes.
        /// </summary>
        public void InfoItemCountMandatoryAndMininumTagsAllSubfields(TaggedField field, uint totInfoItems, List<uint> mandatoryIdxs)
        {
            foreach (var sf in field.SubFields)
            {
                var testName = sf == null
                ? "InfoItemCount"
                : sf.TestNameFormat("InfoItemCount");
                if (sf != null)
                {
                    sf.Results.Add(
                        TraditionalCts.GenericTester.InfoItemCountMandatoryAndMinimumTags(
                            subfield: sf,
                            totInfoItems,
                            testName,
                            mandatoryIdxs
                            ));
                }                
            }
        }

        /// <summary>
        /// additionalOptionalRequired defaults to 0 and is passed through unchanged.
        /// </summary>
        public Result InfoItemCountMandatoryAndOptional(ISubField subfield, uint totInfoItems, List<uint> optionalIdxs, uint additionalOptionalRequired = 0)
        {
            string testName = subfield == null
                ? "InfoItemCount"
                : subfield.TestNameFormat("InfoItemCount");

            return TraditionalCts.GenericTester.InfoItemCountMandatoryAndOptional(
                    subfield, totInfoItems, testName, optionalIdxs, additionalOptionalRequired);

        }

        /// <summary>
        /// Runs the mandatory-and-optional count check once per subfield with the same parameters.
        /// </summary>
        public void InfoItemCountMandatoryAndOptionalAllSubfields(TaggedField field, uint totInfoItems, List<uint> optionalIdxs, uint additionalOptionalRequired = 0)
        {
            foreach (var sf in field.SubFields)
            {
                sf.Results.Add(InfoItemCountMandatoryAndOptional(sf, totInfoItems, optionalIdxs, additionalOptionalRequired));                 
            }
        }

        /// <summary>
        /// Adds a per-subfield count Result and one field-level Result that reports whether each
        /// index in atLeastOneIdxs is filled in at least one subfield.
        /// </summary>
        public void InfoItemCountMandatoryAndOptionalWithSpecialOneInstanceRequired(TaggedField field, uint totInfoItems, List<uint> optionalIdxs, List<uint> atLeastOneIdxs)                                                               
        {
            string atLeastOneIdxsCsv = CsvFormat.GetCsvFromList(atLeastOneIdxs);
            //for each of the elements of "at Least One" list, 
            //generate a list of sets of optional indexes exlcuding that element.
            var optListsForEachAtLeastOneIdx = new List<List<uint>>();
            // Example: optionalIdxs {2,3,4} with atLeastOneIdxs {3,4} gives the lists {2,4} and
            // {2,3}; List.Remove drops only the first match, and an index that is not in
            // optionalIdxs leaves the copy unchanged.
            foreach (var atLeastOneIdx in atLeastOneIdxs.ToList())
            {
                var tempList = new List<uint>();
                tempList.AddRange(optionalIdxs);
                tempList.Remove(atLeastOneIdx);
                optListsForEachAtLeastOneIdx.Add(tempList);
            }

            //Use the list-of-sets construted above to test for one-time reporting for all subfields:  
            //If all of the fields' subFields fail the test InfoItemCountMandatoryAndOptional for a set, the excluded element occurs in no subfield.
            //Contstruct a failureMsg in case there is no valid structure for one-time reporting.
            var failureMsg = new StringBuilder(
                string.Format("Information items at {0} {1} must occur in at least one subfield.",
                                    atLeastOneIdxs.Count > 1 ? "positions" : "position",
                                    atLeastOneIdxsCsv));
            // Starts as Ok and becomes Error as soon as any one of the at-least-one indexes fails
            // in every subfield.
            var overAllResult = eResult.Ok;
            var failedIdxVals = new List<uint>();
            // Counts 1-based through atLeastOneIdxs, so failedIdxVals holds positions in that
            // list: in the example above, a failing index 4 is recorded as 2.
            var iTemp = 0U;
            foreach (var optList in optListsForEachAtLeastOneIdx.ToList())
            {
                iTemp++;
                // These trial Results are only inspected and never stored; by LINQ's All rule, a
                // field with no subfields counts as failing for every list.
                if (field.SubFields.ToList().All(x => InfoItemCountMandatoryAndOptional(x, totInfoItems, optList).Results == eResult.Error))
                {
                    overAllResult = eResult.Error;
                    failedIdxVals.Add(iTemp);
                }
            }

            //do for all the same thing for all subfields if all of the information item tags are present
            foreach (var sf in field.SubFields)
            {
                // The stored per-subfield Result uses the full optional list and no extra optional
                // items required.
                sf.Results.Add(
                    InfoItemCountMandatoryAndOptional(sf, totInfoItems,
                        optionalIdxs, 0));
            }
            //now do something with this overall result
            var testNameStr = field.TestNameFormat("InfoItemCount");
            // The missing positions are appended only on failure.
            if (overAllResult == eResult.Error)
            {
                failureMsg.Append(string.Format(" One-time mandatory {0} missing: {1}",
                    failedIdxVals.Count > 1
                        ? "indexes"
                        : "index",
                    CsvFormat.GetCsvFromList(failedIdxVals)));
            }
            // The field-level Result carries the rule text in its message even when the outcome is
            // Ok.
            field.Results.Add(new Result(eLevel.L1, testNameStr, overAllResult, failureMsg.ToString()));
        }

        public void InfoItemCountOptionalAllSubfields(TaggedField field, uint numOptional)
        {
            foreach (var sf in field.SubFields)
            {
                sf.Results.Add(InfoItemCountAllOptional(sf, numOptional));                 
            }
        }

        /// <summary>
        /// Adds no Result at all for fewer than three points, because such a list cannot form a
        /// polygon.
        /// </summary>
        public void TestNoCrossingSides(ISubField sf, List<Point> pointList)
        {
            if (pointList.Count < 3)
            {
                return;
            }

            var testName = sf.TestNameFormat("No Crossing Sides");
            //generate a list of lines that connect vertices
            var lines = new List<Line>();
            // Joins each point to the one before it and closes the ring on the last pass: points
            // A,B,C,D give BA, CB, DC and then DA.
            for (int i = 1; i < pointList.Count; i++)
            {
                lines.Add(new Line(pointList[i], pointList[i-1]));
                if (i == pointList.Count - 1)
                {
                    lines.Add(new Line(pointList[i], pointList[0]));
                    break;
                }
            }            
            bool crossing = false;
            var failureMsg = new StringBuilder("The polygon shall be a simple, plane figure with no sides crossing and no interior holes. ");
            // Every ordered pair of distinct segments is checked, and the search stops at the
            // first intersection, so at most one crossing is described.
            for (int i = 0; i < lines.Count; i++)
            {
                if (crossing) {break;}                
                for (int j = 0; j < lines.Count; j++)
                {
                    if (j == i){continue;}
                    if (lines[i].SegmentIntersects(lines[j], true))
                    {
                        failureMsg.Append(
                            string.Format("Segment starting at point ({0},{1}) and ending at point ({2},{3}) intersects with segment starting at point ({4},{5}) and ending at point ({6},{7}).",
                            lines[i].Point1.X,
                            lines[i].Point1.Y,
                            lines[i].Point2.X,
                            lines[i].Point2.Y,
                            lines[j].Point1.X, 
                            lines[j].Point1.Y,
                            lines[j].Point2.X,
                            lines[j].Point2.Y
                            ));
                        crossing = true;
                        break;                        
                    }
                }
            }
            // A single Result is added to the subfield: Error if a crossing was found, otherwise
            // Ok.
            sf.Results.Add(new Result(eLevel.L1, testName,  crossing ? eResult.Error : eResult.Ok, failureMsg.ToString()));
        }

        /// <summary>
        /// Items at indexes 0 through nopIdx are treated as mandatory, and the NOP value says how
        /// many item pairs follow. Example: nopIdx 2 and NOP 4 expect 3 + 2*4 = 11 items. minNop
        /// appears only in the description text.
        /// </summary>
        public void TestNopInfoItemCount(TraditionalField fld, uint nopIdx, uint minNop, bool nopOptional = false)
        {
            //If the field has one (1) subfield (e.g. not a repeating field) associate any fail message with the field
            //Otherwise associate fail messages with the subfield individually
            var fldHasOnlyOneSf = fld.SubFields.Count == 1;


            //Add result to the fld.Results or subfield.Results              
            foreach (var sf in fld.SubFields)
            {
                #region some variables needed for the rest of the loop
                //establish testName
                var testName = fldHasOnlyOneSf ? fld.TestNameFormat("InfoItemCount") : sf.TestNameFormat("InfoItemCount");                
                //solidify nop at nopIdx for counting
                var nopII = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, (int)nopIdx);
                //count the number of items present in the subfield
                var iiPresent = sf.InformationItems.Count;
                //calculate the total number of mandatory information items, including the NOP
                var mandatoryNumber = nopIdx + 1;
                #endregion

                // Exactly one Result is built on every pass and then stored at field or subfield
                // level below.
                Result result;
                //if the nop is empty or missing
                if (nopII == null || ByteUtilities.IsNullOrEmpty(nopII.Data))
                {
                    //and the nop is optional and 
                    //the number present is the mandatory uints that preceed the nop
                    if (nopOptional)
                    {
                        // Example: with nopIdx 2 and the NOP empty, exactly 3 items must be
                        // present; more means pairs with no count, fewer means missing mandatory
                        // items.
                        var nopIsOptionalAndInfoItemPresentIsMandatory = iiPresent == mandatoryNumber;
                        var resultIfNopIsOptional = nopIsOptionalAndInfoItemPresentIsMandatory
                            ? eResult.Ok
                            : eResult.Error;
                        result = new Result(eLevel.L1, testName, resultIfNopIsOptional,
                            string.Format(
                                "Optional info item NOP is not present, so exactly {0} information item separators must be present ({1} found).",
                                mandatoryNumber, iiPresent));
                    }
                    else
                    {
                        //otherwise fail
                        result = new Result(eLevel.L1, testName, eResult.Error,
                            string.Format("Required information item NOP is not present, and the number of required information items could not be deteremined."));
                    }                    
                }
                //if the nop is not a non-negative integer, it's a fail
                else
                {
                    uint numPairs;
                    // A value that does not parse as an unsigned integer is an Error, and its text
                    // is included in the message.
                    if (!nopII.GetValueUint(out numPairs, false))
                    {

                        result = new Result(eLevel.L1, testName, eResult.Error,
                            string.Format("NOP Value Present ({0}) Is Not A Positive Integer", nopII.GetValueString(false)));
                    }
                    //Otherwise test whether number present == number expected
                    else
                    {
                        var calcNumPairs = SubFieldUtilities.CountInfoItemsPresent(sf);
                        // Passes only if the raw item count equals the helper's count of present
                        // items and both equal mandatoryNumber + 2 * numPairs.
                        var testResult = (iiPresent == calcNumPairs && mandatoryNumber + 2 * numPairs == calcNumPairs)
                            ? eResult.Ok
                            : eResult.Error;
                        var testDesc = string.Format(
                            "Does the number of information items present ({0}) Equal {1} + 2 * number of pairs ({2}), with a minimum of {3} information items present?",
                            calcNumPairs, mandatoryNumber, numPairs, nopIdx + 1 + 2 * minNop);                            
                        result = new Result(eLevel.L1, testName, testResult, testDesc);
                    }                    
                }

                // A field with a single subfield reports at field level, so the message is tied to
                // the field rather than to its only subfield.
                if (fldHasOnlyOneSf)
                {
                    fld.Results.Add(result);
                }
                else
                {
                    sf.Results.Add(result);
                }
                
            }
        }

        /// <summary>
        /// Builds Points from the item pairs after the NOP, flags repeated vertices and, if
        /// testNoSidesCrossing is set and no vertex repeats, runs TestNoCrossingSides on the unique
        /// points.
        /// </summary>
        public void TestNopVerticesUnique(TraditionalField fld, uint nopIdx, bool nopOptional = false, bool testNoSidesCrossing = false)
        {
            foreach (var sf in fld.SubFields)
            {
                #region some variables needed for the rest of the loop
                //establish testName
                var testName = sf.TestNameFormat("Vertices Unique");
                //solidify nop at nopIdx for counting
                var nopII = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, (int)nopIdx);
                // A missing or empty NOP skips the subfield without adding any Result.
                if (nopII == null || ByteUtilities.IsNullOrEmpty(nopII.Data))
                {
                    continue;
                }
                // The item count must be nopIdx + 1 + 2k, so its parity must match nopIdx + 1.
                // Example: nopIdx 2 needs an odd count such as 7. Subfields that fail this are
                // skipped without a Result.
                var iiPresent = sf.InformationItems.Count;
                //check that the information items after the NOP form whole pairs
                //this should already be established at previous test functions
                if (iiPresent % 2 != (nopIdx % 2 == 0 ? 1 : 0))
                {
                    continue;
                }

                #endregion

                #region test for duplicate vertices
                var ptListByMemory = new List<Point>();
                var ptListDup = new List<Point>();
                var dupPtListByString = new List<string>();
                // i advances twice per pass, once in the first lookup and once in the loop header;
                // with nopIdx 2 the pairs read are (3,4), (5,6) and so on.
                for (int i = (int) nopIdx + 1; i < iiPresent; i++)
                {
                    var ii1 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, i++);
                    var ii2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, i);
                    uint ux1, ux2;
                    // A pair that does not parse adds an Error and stops reading; the summary
                    // Result below is still added, so the subfield ends up with two Results.
                    if (!ii1.GetValueUint(out ux1, false))
                    {

                        sf.Results.Add(
                            new Result(eLevel.L1, testName, eResult.Error, SubFieldUtilities.InformationItemIsNullOrEmpty(ii1) ?
                            "One or more information items is missing data."
                            :string.Format("Value Present ({0}) Is Not A Positive Integer.", ii1.GetValueString(false))));
                        break;
                    }

                    if (!ii2.GetValueUint(out ux2, false))
                    {
                        sf.Results.Add(
                            new Result(eLevel.L1, testName, eResult.Error, SubFieldUtilities.InformationItemIsNullOrEmpty(ii2) ?
                            "One or more information items is missing data."
                            :string.Format("Value Present ({0}) Is Not A Positive Integer.", ii2.GetValueString(false))));
                        break;
                    }

                    var newPoint = new Point(ux1, ux2);
                    // A new point is compared only with first occurrences, so a point seen three
                    // times is listed twice as a duplicate, while ptListByMemory keeps the first
                    // occurrences in input order.
                    var dupPtTemp = ptListByMemory.Where(pt => pt.Equals(newPoint)).ToList().FirstOrDefault();
                    if (dupPtTemp != null)
                    {
                        ptListDup.Add(dupPtTemp);
                        dupPtListByString.Add(string.Format("({0},{1})", dupPtTemp.X, dupPtTemp.Y));
                    }
                    else
                    {
                        ptListByMemory.Add(newPoint);
                    }
                }

                //Final test results and messaging
                var resultMsg = new StringBuilder();
                var result = eResult.Ok;
                if (ptListDup.Count != 0)
                {
                    var dupPtCsv = CsvFormat.GetCsvFromList(dupPtListByString);
                    resultMsg.Append(string.Format("Found duplicate {0}, {1}. ",
                        dupPtListByString.Count > 1 ? "vertices" : "vertex", dupPtCsv));
                    result = eResult.Error;
                }
                else
                {
                    // The crossing test runs only on duplicate-free vertex lists and adds its own
                    // Result to the subfield.
                    if (testNoSidesCrossing)
                    {
                        TestNoCrossingSides(sf, ptListByMemory);
                    }
                }

                // The unique count is always appended; the word "vertex" is used for both 0 and 1.
                resultMsg.Append(string.Format("{0} unique {1} found", ptListByMemory.Count(), ptListByMemory.Count() > 1 ? "vertices" : "vertex"));
                sf.Results.Add(
                new Result(eLevel.L1, testName, result, resultMsg.ToString()));
                #endregion
            }
        }

        /// <summary>
        /// Only checks that the first information item has data; the value itself is not passed to
        /// Opaque, which receives only the name and the message.
        /// </summary>
        public Result ValueOpaque(SubField sf, uint sfNum, string message = "")
        {
            string testName = sf == null
                ? "Value"
                : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, sfNum, "Value");
            InformationItem tempII = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);            
            byte[] data = tempII == null ? null : tempII.Data;
            if (ByteUtilities.IsNullOrEmpty(data))
            {
                string failMsg = string.Format("Cannot Test Value (Empty)");
                return new Result(eLevel.L1, testName, eResult.Error, failMsg);
            }

            return TraditionalCts.GenericTester.Opaque(testName, message);
        }

        #endregion

        #region Protected Helper Functions

        /// <summary>
        /// Both sides are presence conditions, and iff chooses between the one-way and the two-way
        /// test.
        /// </summary>
        protected void TestCondIfItemPresentThenItemPresent(string testName, ISubField sf, ValueDescriptions ifVd, ValueDescriptions thenVd, int? ifIiIdx, int? thenIiIdx, bool iff)
         {
            CondInfoItemsPresent condIIsPresent =
                new CondInfoItemsPresent(sf, ifVd, ifIiIdx, false);
            CondInfoItemsPresent thenCondIIsPresent =
                new CondInfoItemsPresent(sf, thenVd, thenIiIdx, false);
            Result result = iff ? ConditionalTests.TestIfAndOnlyIf(testName, condIIsPresent, thenCondIIsPresent)
                 : ConditionalTests.TestIfThen(testName, condIIsPresent, thenCondIIsPresent);
            sf.Results.Add(result);
        }

        protected void TestCondIfItemPresentThenValueConstraint(string testName, ISubField sf, ValueDescriptions ifVd, ValueDescriptions thenVd, ValueTest thenVt, int? ifIiIdx, int? thenIiIdx, bool iff, bool passIfAnyValid)
        {
            CondInfoItemsPresent condIIsPresent =
                new CondInfoItemsPresent(sf, ifVd, ifIiIdx, false);
            // The consequent evaluates thenVt over the items chosen by GetVcList.
            List<IHasValueDescription> vcs = GetVcList(sf, thenVd, thenIiIdx);
            var condVc = new CondValueTest(thenVt, vcs, thenVd, passIfAnyValid: passIfAnyValid);
            Result result = iff ? ConditionalTests.TestIfAndOnlyIf(testName, condIIsPresent, condVc)
                : ConditionalTests.TestIfThen(testName, condIIsPresent, condVc);
            sf.Results.Add(result);
        }

        /// <summary>
        /// The argument order decides which condition is the antecedent: the value test comes first
        /// here.
        /// </summary>
        protected void TestCondIfValueConstraintThenItemPresent(string testName, ISubField sf, ValueDescriptions ifVd, ValueTest ifVt, ValueDescriptions thenVd, int? ifIiIdx, int? thenIiIdx, bool iff, bool passIfAnyValid)
        {
            CondInfoItemsPresent thenCondIIsPresent =
                new CondInfoItemsPresent(sf, thenVd, thenIiIdx, false);
            List<IHasValueDescription> vcs = GetVcList(sf, ifVd, ifIiIdx);
            CondValueTest condVc = new CondValueTest(ifVt, vcs, ifVd, passIfAnyValid: passIfAnyValid);
            Result result = iff ? ConditionalTests.TestIfAndOnlyIf(testName, condVc, thenCondIIsPresent)
                : ConditionalTests.TestIfThen(testName, condVc, thenCondIIsPresent);
            sf.Results.Add(result);
        }

        /// <summary>
        /// With recType and fldNum both 0, only the description is returned. Example: 9, 12, 2 and
        /// "CharType" give "9.012-Subfield2-CharType".
        /// </summary>
        protected string TestNameFormatRepeatingValues(uint recType, uint fldNum, uint sfNum, string description)
        {
            if (recType == 0 && fldNum == 0)
            {
                return string.Format("{0}", description);
            }
            return string.Format("{0}.{1:000}-Subfield{2}-{3}", recType, fldNum, sfNum, description);
        }

        /// <summary>
        /// Same as above but with no subfield number: 9, 12 and "CharType" give
        /// "9.012-Subfield-CharType".
        /// </summary>
        protected string TestNameFormatRepeatingValues(uint recType, uint fldNum, string description)
        {
            if (recType == 0 && fldNum == 0)
            {
                return string.Format("{0}", description);
            }
            return string.Format("{0}.{1:000}-Subfield-{2}", recType, fldNum, description);
        }

        /// <summary>
        /// Without an index, returns every item whose mnemonic matches and whose data is not empty.
        /// With an index, returns a one-element list holding the Tagged InformationItem at that
        /// position, which is not checked for empty data.
        /// </summary>
        private static List<IHasValueDescription> GetVcList(ISubField sf, ValueDescriptions vd, int? iiIdx)
        {
            return
                !iiIdx.HasValue
                    ? sf.InformationItems.Where(ii => ii.Mnemonic == vd.Mnemonic && !SubFieldUtilities.InformationItemIsNullOrEmpty(ii))
                        .Select(ii => ii as IHasValueDescription).ToList()
                    : new List<IHasValueDescription> {SubFieldUtilities.GetInformationItemAt<DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem>(sf, iiIdx.Value)};
        }
        #endregion
    }
}
