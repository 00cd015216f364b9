/*
 * Provides reusable conformance checks that turn a single information item, byte array or subfield
 * into a Result carrying a level, test name, eResult outcome and message. The caller picks a check
 * by what the data must satisfy: a character class, no reserved bytes, a byte length, an
 * information item count with mandatory and optional positions, a numeric value compared with a
 * value, range or set, membership in one or more tables, or a date or time format. The value
 * checks first call InfoItemNotNullOrEmpty and return its Error result unchanged, so the ASCII and
 * byte parsers they call never receive null or empty data. The class holds no state, so the checks
 * are independent and can be called in any order. Two small helpers map image format names to
 * eImageFormat and character types to short description strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests {

    /// <summary>
    /// Stateless holder of the checks: every member is static, and nothing is kept between calls.
    /// </summary>
    public static class GenericTests {

        /// <summary>
        /// Builds an Ok outcome for data whose content is not inspected. The name gets " (Opaque)"
        /// appended, so the defaults give "Value (Opaque)" and a CharType call for a test named
        /// "Name" gives "Name (Opaque)".
        /// </summary>
        public static Result Opaque(string testName = "Value", string message = "") {
            string name = string.Format("{0} ({1})", testName, "Opaque");
            return new Result(eLevel.L1, name, eResult.Ok, message);
        }


        /// <summary>
        /// Legacy items get their own eResult.Warning outcome rather than Compliant or NotCompliant.
        /// </summary>
        public static Result Legacy() {
            return new Result(eLevel.L1, "Legacy", eResult.Warning, "");
        }

        /// <summary>
        /// Reserved items map to Error with an empty message, unlike Legacy's Warning and
        /// UserDefined's Ok. All three use the fixed names shown and level L1.
        /// </summary>
        public static Result Reserved() {
            return new Result(eLevel.L1, "Reserved", eResult.Error, "");
        }

        public static Result UserDefined() {
            return new Result(eLevel.L1, "User Defined", eResult.Ok, "");
        }


        //---- Standard Tests ------------------------------------------------

        // This test determines if the data conforms to the defined character set. The data has
        // already been decoded.
        //
        // Special bytes allow additional characters for special purposes ($ (DOLLAR SIGN), # POUND SIGN 
        // or % (PERCENT SIGN) are all allowed in personal Name Fields (2.042) as discussed in Section 6.4.11/12.
        //
        // If Unicode or Binary is specified it returns an Opaque result always.
        public static Result CharType(IInformationItem ii, eCharType charType, string testName, byte[] special = null) {
            string message = string.Empty;
            eResult result = eResult.Ok;
            // The empty check runs before the switch, so empty data is an Error even for Unicode
            // or Binary, which would otherwise report Opaque. The null item is tested first, so
            // ii.Data is never read through a null reference.
            if (ii == null || ByteUtilities.IsNullOrEmpty(ii.Data)) {
                message = string.Format("Cannot Test Character Type (Empty Data)");
                result = eResult.Error;
                return new Result(eLevel.L1, testName, result, message);
            }
            byte[] dataBytes = ii.Data;
            // A null or zero-length special array counts as none. In that case the one-argument
            // Ascii check and the shorter message are used; otherwise the array is passed along as
            // extra allowed bytes.
            bool specialBytes = !ByteUtilities.IsNullOrEmpty(special);
            bool passed;
            switch (charType)  {
                case eCharType.Alpha:
                    // Each case has the same shape: pick the overload by specialBytes, and on
                    // failure set Error and a message naming the byte ranges it lists. On success,
                    // result stays Ok and message stays empty.
                    passed = specialBytes ? Ascii.AllAlphabetic(dataBytes, special) : Ascii.AllAlphabetic(dataBytes);
                    if (!passed)  {
                        result = eResult.Error;
                        message = specialBytes ? 
                                    "Data Type Is Not Alphabetic (0x41-0x5A, 0x61-0x7A, or 0x20) Or Special" : 
                                    "Data Type Is Not Alphabetic (0x41-0x5A, 0x61-0x7A, or 0x20).";
                    }
                    break;
                case eCharType.AlphaNumeric:
                    passed = specialBytes ? Ascii.AllAlphaNumeric(dataBytes, special) : Ascii.AllAlphaNumeric(dataBytes);
                    if (!passed)  {
                        result = eResult.Error;
                        message = specialBytes ? 
                                    "Data Type Is Not Alphanumeric (0x20, 0x30-0x39, 0x41-0x5A, or 0x61-0x7A) Or Special." : 
                                    "Data Type Is Not Alphanumeric (0x20, 0x30-0x39, 0x41-0x5A, or 0x61-0x7A).";
                    }
                    break;
                case eCharType.Hex:
                    passed = specialBytes ? Ascii.AllHex(dataBytes, special) : Ascii.AllHex(dataBytes);
                    if (!passed) {
                        result = eResult.Error;
                        message = specialBytes ?
                                    "Data Type Is Not Hex (0x30-0x39, 0x41-0x46) Or Special." :
                                    "Data Type Is Not Hex (0x30-0x39, 0x41-0x46).";
                    }
                    break;
                case eCharType.Numeric:
                    passed = specialBytes ? Ascii.AllNumeric(dataBytes, special) : Ascii.AllNumeric(dataBytes);
                    if (!passed) {
                        result = eResult.Error; 
                        message = specialBytes ?
                                    "Data Type Is Not Numeric (0x30-0x39) Or Special." :
                                    "Data Type Is Not Numeric (0x30-0x39).";
                    }
                    break;
                case eCharType.Ascii:
                    passed = specialBytes ? Ascii.AllPrintableAscii(dataBytes, special) : Ascii.AllPrintableAscii(dataBytes);
                    if (!passed) {
                        result = eResult.Error;
                        message = specialBytes ?
                                    "Data Type Is Not Alpha/Numeric/Special (0x20-0x7E) Or Special." :
                                    "Data Type Is Not Alpha/Numeric/Special (0x20-0x7E).";
                    }
                    break;
                // Content is not checked for these types; Opaque relabels the test name and
                // reports Ok.
                case eCharType.Unicode:
                    return GenericTests.Opaque(testName, "");
                case eCharType.Binary:
                    return GenericTests.Opaque(testName, "");
                // An eCharType with no case here yields Error with an empty message.
                default:
                    result = eResult.Error;
                    break;
            }
            // Reached for every class that was actually checked, whether it passed or failed; the
            // message is empty on a pass.
            return new Result(eLevel.L1, testName, result, message);
        }


        // Compliant returns eResult.Ok indicating that the data is NOT any of the reserved bytes.
        // Empty data returns Compliant.
        public static Result CharTypeNotReserved(byte[] data, string testName = "Reserved Character Types") {
            // Null or empty data is Ok. Otherwise the data fails if any byte is matched by
            // Ascii.IsFsGsRsUs or by Ascii.IsStxEtx, and each Any stops at its first match.
            eResult result =
                        Ascii.NullOrEmpty(data) ?
                        eResult.Ok :
                        (data.Any(Ascii.IsFsGsRsUs) || data.Any(Ascii.IsStxEtx)) ?
                        eResult.Error : eResult.Ok;
            // Only the Error outcome carries a message; Ok gets an empty one.
            if (result == eResult.Error) {
                return new Result(eLevel.L1, testName, result, "Must Not Contain Reserved Bytes From Table 93");
            } else
                return new Result(eLevel.L1, testName, result, "");
        }

        // ------ Character Length --------

        // Checks an information item's character length (number of bytes) against a value:
        //      *) Equal (val).
        public static Result CharCountEquals(IInformationItem infoItem, uint val, string testName) {
            // A null item is measured as length 0 rather than rejected, so it can only match when
            // val is 0.
            uint length = (infoItem == null) ? 0 : infoItem.Length;
            return AssertTest.Equal(eLevel.L1, testName, length, val, false); // not binary

        }

        //      *) GreaterThanEqual (val).
        public static Result CharCountGreaterThanEqual(IInformationItem infoItem, uint val, string testName) {
            // As in CharCountEquals, a null item is measured as length 0 instead of producing its
            // own error.
            uint length = (infoItem == null) ? 0 : infoItem.Length;
            return AssertTest.GreaterThanEqual(eLevel.L1, testName, length, val, false);
        }

        // Checks an information item's character length (number of bytes) against a range of values:
        //      *) Range inclusive (min, max).
        public static Result CharCountRange(IInformationItem infoItem, uint min, uint max, string testName) {
            // Uses the same null-as-zero rule as the other length checks. min and max go straight
            // to AssertTest with no check here that min is not above max.
            uint length = (infoItem == null) ? 0 : infoItem.Length;
            return AssertTest.InclusiveRange(eLevel.L1, testName, length, min, max, false);
        }


        //    Of Information Item Count
        //          Some information items may be missing. In this case the Information Item Separator 
        //          must always be present to accommodate the subfield/information item structure. 
        //          Additionally, the "Mandatory" and "Optional" designations shall hold for these conditions.
        //
        // [This subtracts the number of optional values from the total as well.]

        public static Result InfoItemCountAllMandatory(SubField subfield, uint numMandatory, string testName) {
            // Passing null for optionalIdxs makes every position mandatory, so any empty
            // information item ends the check with Error.
            return InfoItemCountMandatoryAndOptional(subfield, numMandatory, testName, null);
        }

        public static Result InfoItemCountAllOptional(SubField subfield, uint numOptional, string testName) {
            // The list is passed as 1-based positions, matching the numbering
            // InfoItemCountMandatoryAndOptional uses. numOptional also serves as the required
            // total item count.
            List<uint> optionalIdxs = ListUtilities.GetListFromRange(1, numOptional);
            return InfoItemCountMandatoryAndOptional(subfield, numOptional, testName, optionalIdxs);
        }

        /// <summary>
        /// Checks run in this order: a null subfield, the exact item count against totInfoItems,
        /// optional positions within 1..totInfoItems, then each item's content. optionalIdxs holds
        /// 1-based positions, and any position not listed is mandatory.
        /// </summary>
        public static Result InfoItemCountMandatoryAndOptional(SubField subfield, uint totInfoItems,
                                                                string testName, List<uint> optionalIdxs = null) {
            string message;

            if (subfield == null) {
                message = string.Format("No Data Found");
                return new Result(eLevel.L1, testName, eResult.Error, message);
            }
            
            // testItemCount counts every entry in InformationItems, empty or not; only the loop
            // below looks at content.
            int testItemCount = subfield.InformationItems.Count;

            // When zero items are required, the outcome is Ok only for a subfield with no items.
            // The message reports the found count either way.
            if (totInfoItems == 0) {
                message = string.Format("Found {0} Information Items When 0 Required", testItemCount);
                return new Result(eLevel.L1, testName, (testItemCount == 0) ?
                                    eResult.Ok : eResult.Error, message);
            } else if (testItemCount < totInfoItems) {
                message = string.Format("Found {0} Of {1} Information Items Separators " +
                    "(Information Item Separators Shall Always Be Present, Even For Missing Data)", 
                    testItemCount, totInfoItems);
                return new Result(eLevel.L1, testName, eResult.Error, message);
            } else if (testItemCount > totInfoItems) {
                message = string.Format("Found {0} Information Items When {1} Required", testItemCount, totInfoItems);
                return new Result(eLevel.L1, testName, eResult.Error, message);
            } else if (optionalIdxs != null && optionalIdxs.Any(idx => idx < 1 || idx > totInfoItems)) {
                return null; // this test can not be accounted for here, another level up.
            }
            uint mandatoryPresent = 0;
            uint optionalPresent = 0;

            // The loop index is 0-based while optionalIdxs is 1-based, hence infoItemIdx + 1 in
            // the lookup and in the messages. An empty optional item is passed over silently. The
            // first empty mandatory item returns Error at once, so later items are not examined.
            for (uint infoItemIdx = 0; infoItemIdx < testItemCount; infoItemIdx++) {
                bool isEmpty = SubFieldUtilities.InformationItemIsNullOrEmpty(SubFieldUtilities.GetInformationItemAt(subfield, (int) infoItemIdx));
                if (optionalIdxs != null && optionalIdxs.Contains(infoItemIdx + 1)) {
                     if (!isEmpty) optionalPresent++;
                } else {
                    if (isEmpty) {
                       message = string.Format("Mandatory Information Item At Position {0} Has No Data Present", infoItemIdx + 1);
                       return new Result(eLevel.L1, testName, eResult.Error, message);
                    }
                    mandatoryPresent++;
                }
            }

            // Worked example: totInfoItems 3 and optionalIdxs {3}, with items 1 and 2 holding data
            // and item 3 empty. This gives mandatoryPresent 2, optionalPresent 0, numOptional 1
            // and numMandatory 2.
            int numOptional = (optionalIdxs == null) ? 0 : optionalIdxs.Count;
            int numMandatory = testItemCount - numOptional;
            string optionalMessage = (numOptional == 0) ? 
                                        string.Empty : 
                                        string.Format(" {0} Of {1} Optional Present", optionalPresent, numOptional);
            string mandatoryMessage = (numMandatory == 0) ? 
                                        string.Empty : 
                                        string.Format(" {0} Of {1} Mandatory Present", mandatoryPresent, numMandatory);

            // The joiner is added only when both parts exist. The example above therefore yields "
            // 2 Of 2 Mandatory Present, And 0 Of 1 Optional Present", with the leading space each
            // part carries.
            bool hasBothMessages = optionalMessage.Length > 0 && mandatoryMessage.Length > 0;

            message = string.Format("{0}{1}{2}", 
                                       mandatoryMessage, 
                                       hasBothMessages ? ", And" : string.Empty,
                                       optionalMessage);
            // Reaching here means no mandatory item was empty, so the result is Ok; the counts
            // only shape the message.
            return new Result(eLevel.L1, testName, eResult.Ok, message);
        }


        // Is Empty (for any Mandatory field).
        public static Result InfoItemNotNullOrEmpty(IInformationItem item, eLevel level, string testName) {
            // Unlike the other checks, the caller sets the level here. The value checks call this
            // with L1 and return its Error result unchanged.
            if (item == null || ByteUtilities.IsNullOrEmpty(item.Data)) {
                string message = string.Format("Cannot Test Value (Empty)");
                return new Result(level, testName, eResult.Error, message);
            }
            return new Result(level, testName, eResult.Ok, "");
        }

        // Value equals x:
        public static Result ValueEquals(IInformationItem item, ValueType value, string testName, bool binary = false) {

            // The emptiness guard runs first so the parsers below always receive data. The branch
            // is then chosen by the runtime type of value: signed integer first, then decimal,
            // otherwise unsigned.
            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }

            if (Utility.IsSignedInteger(value)) {
                // Text data must parse as a signed 64-bit number, or the check fails with "Value
                // Not Numeric.". Binary data is converted straight from its bytes, with no
                // parse-failure result.
                if (!binary) {
                    long num;
                    bool isNumber = Ascii.ToSignedNumber64(item.Data, out num);
                    if (!isNumber) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.Equal(eLevel.L1, testName, num, value, binary);
                } else {
                    long num = ByteUtilities.LongValue(item.Data);
                    return AssertTest.Equal(eLevel.L1, testName, num, value, binary);
                }
            } else if (Utility.IsDecimal(value)) {
                // For a decimal expected value, text must parse as a double; binary data is read
                // with ByteUtilities.DoubleValue.
                if (!binary) {
                    double dubNum;
                    bool isDouble = Ascii.ToDoubleNumber(item.Data, out dubNum);
                    if (!isDouble) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.Equal(eLevel.L1, testName, dubNum, value, binary);
                } else {
                    double dubNum = ByteUtilities.DoubleValue(item.Data);
                    return AssertTest.Equal(eLevel.L1, testName, dubNum, value, binary);
                }
            } else {
                // This fallback has no "Value Not Numeric." exit: whatever Ascii.ToNumber or
                // ByteUtilities.UnsignedValue returns is compared as a uint.
                uint num = binary ? ByteUtilities.UnsignedValue(item.Data) : Ascii.ToNumber(item.Data);
                return AssertTest.Equal(eLevel.L1, testName, num, value, binary);
            }
        }

        // Value greaterthanequal x:
        public static Result ValueGreaterThanEquals(IInformationItem item, ValueType value, string testName, 
                                                    bool binary = false) {

            // Follows the same structure as ValueEquals (empty guard, branch by value type, then
            // parse text or read bytes); only the AssertTest comparison differs.
            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }

            if (Utility.IsSignedInteger(value)) {
                if (!binary) {
                    long num;
                    bool isNumber = Ascii.ToSignedNumber64(item.Data, out num);
                    if (!isNumber) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.GreaterThanEqual(eLevel.L1, testName, num, value, binary);
                } else {
                    // Binary data for a signed expected value is read with
                    // ByteUtilities.SignedValue.
                    long num = ByteUtilities.SignedValue(item.Data);
                    return AssertTest.GreaterThanEqual(eLevel.L1, testName, num, value, binary);
                }
            } else if (Utility.IsDecimal(value)) {
                if (!binary) {
                    double dubNum;
                    bool isDouble = Ascii.ToDoubleNumber(item.Data, out dubNum);
                    if (!isDouble) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.GreaterThanEqual(eLevel.L1, testName, dubNum, value, binary);
                } else {
                    double dubNum = ByteUtilities.DoubleValue(item.Data);
                    return AssertTest.GreaterThanEqual(eLevel.L1, testName, dubNum, value, binary);
                }
            } else {

                uint num = binary ? ByteUtilities.UnsignedValue(item.Data) : Ascii.ToNumber(item.Data);
                return AssertTest.GreaterThanEqual(eLevel.L1, testName, num, value, binary);
            }
        }


        // Value in range x:y:
        public static Result ValueRangeInclusive(IInformationItem item, ValueType min, ValueType max,
                                                    string testName, bool binary = false) {

            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }

            // If either bound is a signed integer, the data is handled as long. A decimal bound
            // selects double only when neither bound is signed, and otherwise both bounds are
            // treated as unsigned.
            if (Utility.IsSignedInteger(min) || Utility.IsSignedInteger(max)) {
                if (!binary) {
                    long num;
                    bool isNumber = Ascii.ToSignedNumber64(item.Data, out num);
                    if (!isNumber) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.InclusiveRange(eLevel.L1, testName, num, min, max, binary);
                } else {
                    long num = ByteUtilities.SignedValue(item.Data);
                    return AssertTest.InclusiveRange(eLevel.L1, testName, num, min, max, binary);
                }
            } else if (Utility.IsDecimal(min) || Utility.IsDecimal(max)) {
                if (!binary) {
                    double dubNum;
                    bool isDouble = Ascii.ToDoubleNumber(item.Data, out dubNum);
                    if (!isDouble) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.InclusiveRange(eLevel.L1, testName, dubNum, min, max, binary);
                } else {

                    double dubNum = ByteUtilities.DoubleValue(item.Data);
                    return AssertTest.InclusiveRange(eLevel.L1, testName, dubNum, min, max, binary);
                }
            } else {
                uint num = binary ? ByteUtilities.UnsignedValue(item.Data) : Ascii.ToNumber(item.Data);
                return AssertTest.InclusiveRange(eLevel.L1, testName, num, min, max, binary);
            }
        }


        // Value in exclusive range (x,y):
        public static Result ValueRangeExclusive(IInformationItem item, ValueType min, ValueType max, 
                                                    string testName, bool binary = false ) {

            // Mirrors ValueRangeInclusive, including the bound-type dispatch; the handling of the
            // end points is left to AssertTest.ExclusiveRange.
            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }
            if (Utility.IsSignedInteger(min) || Utility.IsSignedInteger(max)) {
                if (!binary) {
                    long num;
                    bool isNumber = Ascii.ToSignedNumber64(item.Data, out num);
                    if (!isNumber) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.ExclusiveRange(eLevel.L1, testName, num, min, max, binary);
                } else {
                    long num = ByteUtilities.SignedValue(item.Data);
                    return AssertTest.ExclusiveRange(eLevel.L1, testName, num, min, max, binary);
                }
            } else if (Utility.IsDecimal(min) || Utility.IsDecimal(max)) {
                if (!binary) {
                    double dubNum;
                    bool isDouble = Ascii.ToDoubleNumber(item.Data, out dubNum);
                    if (!isDouble) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.ExclusiveRange(eLevel.L1, testName, dubNum, min, max, binary);
                } else {
                    double dubNum = ByteUtilities.DoubleValue(item.Data);
                    return AssertTest.ExclusiveRange(eLevel.L1, testName, dubNum, min, max, binary);
                }
            } else {
                uint num = binary ? ByteUtilities.UnsignedValue(item.Data) : Ascii.ToNumber(item.Data);
                return AssertTest.ExclusiveRange(eLevel.L1, testName, num, min, max, binary );
            }
        }


        // Value in range [min:max)
        public static Result ValueRangeInclusiveLower(IInformationItem item, ValueType min, ValueType max, 
                                                        string testName, bool binary = false) {
            
            // Uses the same dispatch on the bound types as the other range checks, ending in
            // AssertTest.InclusiveRangeLower.
            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }

            if (Utility.IsSignedInteger(min) || Utility.IsSignedInteger(max)) {
                if (!binary) {
                    long num;
                    bool isNumber = Ascii.ToSignedNumber64(item.Data, out num);
                    if (!isNumber) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.InclusiveRangeLower(eLevel.L1, testName, num, min, max, false);
                } else {
                    long num = ByteUtilities.SignedValue(item.Data);
                    return AssertTest.InclusiveRangeLower(eLevel.L1, testName, num, min, max, binary);
                }
            } else if (Utility.IsDecimal(min) || Utility.IsDecimal(max)) {
                if (!binary) {
                    double dubNum;
                    bool isDouble = Ascii.ToDoubleNumber(item.Data, out dubNum);
                    if (!isDouble) {
                        return new Result(eLevel.L1, testName, eResult.Error, "Value Not Numeric.");
                    }
                    return AssertTest.InclusiveRangeLower(eLevel.L1, testName, dubNum, min, max, binary);
                } else {
                    double dubNum = ByteUtilities.DoubleValue(item.Data);
                    return AssertTest.InclusiveRangeLower(eLevel.L1, testName, dubNum, min, max, binary);
                }
            } else {
                uint num = binary ? ByteUtilities.UnsignedValue(item.Data) : Ascii.ToNumber(item.Data);
                return AssertTest.InclusiveRangeLower(eLevel.L1, testName, num, min, max, binary);
            }
        }

        // Value is a member of a set of numbers, e.g. {1,2,3,4,5,6,7,8,9}.
        public static Result ValueMemberOf(IInformationItem item, uint[] valid, 
                                                string testName, bool binary = false) {

            // Only unsigned numbers are handled. Text goes through Ascii.ToNumber without a parse
            // check, bytes go through ByteUtilities.UnsignedValue, and the number is then looked
            // up in valid.
            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }

            uint num = binary ? ByteUtilities.UnsignedValue(item.Data) : Ascii.ToNumber(item.Data);
            return AssertTest.MemberOf(eLevel.L1, testName, num, valid, false);
        }
    

        // Value matches string x:
        public static Result ValueMemberOf(IInformationItem item, string[] valid, string testName) {

            // Compares the whole data as one ASCII string against the valid strings, with no
            // numeric conversion.
            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }

            string str = Ascii.ToString(item.Data); // data has already been ASCII-HEX decoded
            return (AssertTest.MemberOf(eLevel.L1, testName, str, valid));
        }

        // See table requirements
        public static Result ValueMemberOfTable<T>(Table<T> theTable, IInformationItem item, string testName,
                 bool displayValuesAsBytes = false ) {
           
            // T is tested at run time. Only string and uint tables are handled; any other T yields
            // Error with an empty message.
            Type tableType = typeof(T);

            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }

            byte[] data = item.Data;
            
            if (tableType == typeof(string)) {
                // displayValuesAsBytes switches the value from ASCII text to a hex rendering of
                // the raw bytes. That same string is what gets looked up in the table, not only
                // what is shown in the message.
                string value = displayValuesAsBytes ? Hex.NiceHexString(data) : Ascii.ToString(data);
                string message = string.Format("{0}: {1} Member Of {2} {3}",
                                                testName, value,  Tables.TableTypeToString(theTable.tableType), 
                                                    theTable.tableNumber);
                return Tables.ValueInTable(theTable as Table<string>, value, message, "");
            } else if (tableType == typeof(uint)) {
                // For uint tables, the flag instead chooses between reading the bytes as an
                // unsigned number and parsing ASCII digits.
                uint value = displayValuesAsBytes ? ByteUtilities.UnsignedValue(data) : Ascii.ToNumber(data);
                string message = string.Format("{0}: {1} Member Of {2} {3}", testName, value,
                                        Tables.TableTypeToString(theTable.tableType), theTable.tableNumber);
                return Tables.ValueInTable(theTable as Table<uint>, value, message, "");
            } else {
                return new Result(eLevel.L1, testName, eResult.Error, "");
            }
        }

        /// <summary>
        /// Passes when at least one table accepts the value and is Error only when every table
        /// rejects it. An empty list is Error with no message, and a single table is handed to
        /// ValueMemberOfTable so that its own message is kept.
        /// </summary>
        public static Result ValueMemberOfTables<T>(List<Table<T>> theTableList, IInformationItem item, 
                                    string testName, bool displayValuesAsBytes = false) {

            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }

            byte[] data = item.Data;
            if (theTableList.Count == 0)
            {
                return new Result(eLevel.L1, testName, eResult.Error, "");
            }
            else if (theTableList.Count == 1)
            {
                return ValueMemberOfTable(theTableList[0], item, testName, displayValuesAsBytes);
            }
            else
            {
                // Each table is checked separately and only its eResult is kept. The per-table
                // messages are discarded and replaced by one combined message.
                int failed = 0;
                StringBuilder tableTypes = new StringBuilder();
                foreach (Table<T> table in theTableList)
                {
                    eResult results = ValueMemberOfTable(table, item, testName, displayValuesAsBytes).Results;
                    if (results != eResult.Ok)
                    {
                        failed++;
                    }
                    tableTypes.Append(string.Format("{0} {1},", Tables.TableTypeToString(table.tableType), table.tableNumber));
                }
                // Removes the comma appended after the last table. The list has at least two
                // tables here, so the builder is never empty, and two tables give two
                // type-and-number entries joined by a single comma.
                tableTypes.Remove(tableTypes.Length - 1, 1);

                string tables = tableTypes.ToString();
                // Example: three tables with two rejections gives failed 2, not 3, so the result
                // is Ok.
                eResult theResults = ((failed == theTableList.Count) ? eResult.Error : eResult.Ok);
                Type tableType = typeof(T);
                StringBuilder builder = new StringBuilder();
                // The value prefix is added only for string or uint tables. For any other T, every
                // per-table call returned Error, so the result is Error and the message starts at
                // "Member of".
                if (tableType == typeof(string))
                {
                    string value = displayValuesAsBytes ? Hex.NiceHexString(data) : Ascii.ToString(data);
                    builder.Append(string.Format("{0} ", value));

                }
                else if (tableType == typeof(uint))
                {
                    uint value = displayValuesAsBytes ? ByteUtilities.UnsignedValue(data) : Ascii.ToNumber(data);
                    builder.Append(string.Format("{0} ", value));
                }

                builder.Append(string.Format("Member of {0}", tables));
                return new Result(eLevel.L1, testName, theResults, builder.ToString());
            }
        }


        // Full date format YYYYMMDD
        public static Result ValueIsValidLocalDate(InformationItem item, string testName) {
            string format;
           
            // Empty data is reported as Error before DateTimeUtils is called. The message shows
            // the ASCII text of the data, while the check itself reads item.DataString.
            Result imtResults = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L1, testName);
            if (imtResults.Results != eResult.Ok) {
                return imtResults;
            }
            string message = Ascii.ToString(item.Data);
            format = string.Format("{0} is Valid Local Date Format", message);
            eResult result = (DateTimeUtils.IsLocalDate(item.DataString)) ? eResult.Ok : eResult.Error;
            return new Result(eLevel.L1, testName, result, format);
        }


            // Time Format is HHMMSSZ - Values are in distinct ranges.
            // Z - Use Z for UTC time zone as specified in ISO 8601:
            // UTC is in YYMMDDHHMMSSZ
            // Time is in HHMMSSZ specified in Table 12.
        public static Result ValueIsValidUTC(InformationItem item, string testName) {
            // Repeats InfoItemNotNullOrEmpty's check and message inline, at level L1.
            if (item == null || ByteUtilities.IsNullOrEmpty(item.Data))
            {
                string message = string.Format("Cannot Test Value (Empty)");
                return new Result(eLevel.L1, testName, eResult.Error, message);
            }
            string message2 = Ascii.ToString(item.Data);
            string format = string.Format("{0} is Valid UTC Format", message2);
            // The message text is the same for a pass and a fail; only the eResult shows the
            // outcome.
            eResult result = (DateTimeUtils.IsUTC(item.DataString)) ? eResult.Ok : eResult.Error;
            return new Result(eLevel.L1, testName, result, format);
        }



        #region Image Format Utilities

        /// <summary>
        /// Matching ignores case through ToLower, so "WSQ20" and "wsq20" agree, and a null format
        /// throws NullReferenceException. "none" maps to Raw, while an unrecognised name maps to
        /// eImageFormat.None, so the two outcomes stay distinct.
        /// </summary>
        public static eImageFormat StringToImageFormat(string format) {
            switch (format.ToLower()) {
                case ("none"):
                    return eImageFormat.Raw;
                case ("wsq20"):
                    return eImageFormat.WSQ;
                // Both JPEG names share one format value, as do both jp2 names.
                case ("jpegb"):
                case ("jpegl"):
                    return eImageFormat.JPEG;
                case ("jp2"):
                case ("jp2l"):
                    return eImageFormat.JPEG2000;
                case ("png"):
                    return eImageFormat.PNG;
                default:
                    return eImageFormat.None;
            }
        }
        #endregion
        #region Character Type To String


        /// <summary>
        /// Appends a short code to "CharType": the letter for the class, plus S when special is
        /// set, so Numeric with special gives "CharType NS". Unicode and Binary ignore special,
        /// Ascii spells out " ASCII Special", and an unhandled value returns plain "CharType".
        /// </summary>
        public static string GetCharTypeDescription(eCharType charType, bool special = false) {
            StringBuilder strBuilder = new StringBuilder("CharType");
            switch  (charType) {
                case eCharType.Alpha:
                    return special ? strBuilder.Append(" AS").ToString() : strBuilder.Append(" A").ToString();
                case eCharType.AlphaNumeric:
                    return special ? strBuilder.Append(" ANS").ToString() : strBuilder.Append(" AN").ToString();
                case eCharType.Hex:
                    return special ? strBuilder.Append(" HS").ToString() : strBuilder.Append(" H").ToString();
                case eCharType.Numeric:
                    return special ? strBuilder.Append(" NS").ToString() : strBuilder.Append(" N").ToString();
                case eCharType.Ascii:
                    return special ? strBuilder.Append(" ASCII Special").ToString() : strBuilder.Append(" ASCII").ToString();
                case eCharType.Unicode:
                    return strBuilder.Append(" U").ToString();
                case eCharType.Binary:
                    return strBuilder.Append(" B").ToString();
                default:
                    return strBuilder.ToString();
            }
        }
        #endregion
    }
}
