using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests
{
    /// <summary>
    /// Static class containing standardized tests for fields.
    /// </summary>
    /// <seealso cref="GenericTests"/>
    public static class FieldLevelTests
    {
        #region Character Type Testing

        ///<summary>
        /// Character Type Test
        ///</summary>
        ///<param name="fld">Field on which to perform test.</param>
        ///<param name="charType">Character Type to test.</param>
        ///<param name="special">Set of character that should also pass the test.</param>
        ///<returns>Test result</returns>
        /// <seealso cref="GenericTests.CharType"/>
        public static Result CharType(Field fld, eCharType charType, byte[] special = null)
        {
            // hasSpecial only changes the test description.
            bool hasSpecial = !ByteUtilities.IsNullOrEmpty(special);
            String testName = TestNameFormat(fld, Tests.GenericTests.GetCharTypeDescription(charType, hasSpecial));
            InformationItem data = fld.GetSingleInformationItem();
            // Missing or empty data fails under a renamed test before GenericTests is called.
            if (data == null || ByteUtilities.IsNullOrEmpty(data.Data))
            {
                testName = TestNameFormat(fld, "CharType: Cannot Test Character Type (Empty Data)");
                return new Result(eLevel.L1, testName, eResult.Error, "");
            }
            return GenericTests.CharType(data, charType, testName, special);
        }

        /// <summary>
        /// Not Reserved Test
        /// </summary>
        /// <param name="fld">Field on which to perform test.</param>
        public static void CharTypeNotReserved(Field fld)
        {
            // Only single-information-item fields are checked. A null field or any other structure
            // adds nothing.
            if ((fld == null) || (fld.Structure != eFieldStructure.SingleInformationItem))
                return;
            byte[] unknown = fld.GetData();
            fld.Results.Add(GenericTests.CharTypeNotReserved(unknown, "Reserved Character Types"));
        }

        #endregion

        #region Field Character Count Testing

        /// <summary>
        /// Character Count Test
        /// </summary>
        /// <param name="fld">Field on which to perform test.</param>
        /// <param name="val">Character Count to compare.</param>
        /// <param name="binary">Set to TRUE to indicate field data is binary.</param>
        /// <returns>Test result.</returns>
        public static Result CharCountEquals(Field fld, uint val, bool binary = false)
        {
            // binary only changes the label from CharCount to ByteCount. The count check is the
            // same.
            String testName = TestNameFormat(fld, (binary) ? "ByteCount" : "CharCount");
            InformationItem item = fld.GetSingleInformationItem();
            return GenericTests.CharCountEquals(item, val, testName);
        }

        /// <summary>
        /// Character Count Greater Than Test
        /// </summary>
        /// <param name="fld">Field on which to perform test.</param>
        /// <param name="val">Character count to compare.</param>
        /// <param name="binary">Set to TRUE to indicate field data is binary.</param>
        /// <returns>Test result.</returns>
        public static Result CharCountGreaterThanEqual(Field fld, uint val, bool binary = false)
        {
            String testName = TestNameFormat(fld, (binary) ? "ByteCount" : "CharCount");
            InformationItem item = fld.GetSingleInformationItem();
            return GenericTests.CharCountGreaterThanEqual(item, val, testName);
        }

        /// <summary>
        /// Character Count Range Test
        /// </summary>
        /// <param name="fld">Field on which to perform test.</param>
        /// <param name="min">Character count to compare.</param>
        /// <param name="max">Character count to compare.</param>
        /// <param name="binary">Set to TRUE to indicate field data is binary.</param>
        /// <returns>Test result.</returns>
        public static Result CharCountRange(Field fld, uint min, uint max, bool binary = false)
        {
            String testName = TestNameFormat(fld, (binary) ? "ByteCount" : "CharCount");
            InformationItem item = fld.GetSingleInformationItem();
            return GenericTests.CharCountRange(item, min, max, testName);
        }

        #endregion

        #region Subfield/InfoItems Number Testing

        /// <summary>
        /// Method to evaluate field subfield count
        /// </summary>
        /// <param name="field">Field on which to perform test.</param>
        /// <param name="min">Min subfield count</param>
        /// <param name="max">Max subfield count</param>
        /// <returns></returns>
        public static Result SubFieldCountRange(Field field, uint min, uint max)
        {
            String testName = TestNameFormat(field, "SubfieldCount");
            // A null field counts as zero subfields, so a minimum of 0 still passes.
            int count = (field != null) ? field.SubFields.Count : 0;
            return AssertTest.InclusiveRange(eLevel.L1, testName, (uint)count, min, max, false);
        }

        /// <summary>
        /// Method to evaluate field subfield count
        /// </summary>
        /// <param name="field">Field on which to perform test.</param>
        /// <param name="occur">Number of occurrences expected.</param>
        /// <returns></returns>
        public static Result SubFieldCountEquals(Field field,uint occur)
        {
            String testName = TestNameFormat(field, "SubfieldCount");
            int count = (field != null) ? field.SubFields.Count : 0;
            return AssertTest.Equal(eLevel.L1, testName, (uint)count, occur, false);
        }

        /// <summary>
        /// Method to evaluate field subfield count
        /// </summary>
        /// <param name="field">Field to evaluate</param>
        /// <param name="min">Min subfield count</param>
        /// <returns></returns>
        public static Result SubFieldCountGreaterThanEqual(Field field, uint min)
        {
            String testName = TestNameFormat(field, "SubfieldCount");
            int count = (field != null) ? field.SubFields.Count : 0;
            return AssertTest.GreaterThanEqual(eLevel.L1, testName, (uint)count, min, false);
        }

        /// <summary>
        /// Method to evaluate field's single subfield infoitem count
        /// </summary>
        /// <param name="field">Field on which to perform test.</param>
        public static void SingleInfoItemFieldCounts(Field field)
        {
            // A null field adds nothing. Otherwise exactly two results are always added: subfield
            // count, then info-item count.
            if (field == null)
                return;
            var testName = TestNameFormat(field, "SubfieldCount");
            var testNameInfoItems = TestNameFormat(field, "InfoItemCount");
            int subFieldCount = (field.SubFields.Count);
            var equal = (subFieldCount == 1);
            var notNull = ((subFieldCount >= 1) && (field.SubFields[0] != null));
            var result = (equal && notNull) ? eResult.Ok : eResult.Error;
            field.Results.Add(new Result(eLevel.L1, testName, result, String.Format("{0} Equals 1", subFieldCount)));
            // With no subfield, or a null first one, the info-item count is reported as "0 Equals
            // 1" without being read.
            if (!notNull)
            {
                field.Results.Add(new Result(eLevel.L1, testNameInfoItems, eResult.Error, "0 Equals 1"));
            }
            else
            {
                // At least one subfield exists here. With two subfields the subfield count fails,
                // but the first subfield's items are still judged.
                var infoItemCount = (subFieldCount == 0)? 0:field.SubFields[0].InformationItems.Count;
                var result2 = ((infoItemCount == 1) && (field.SubFields[0].InformationItems[0] != null)) ? eResult.Ok : eResult.Error;
                field.Results.Add(new Result(eLevel.L1, testNameInfoItems, result2, String.Format("{0} Equals 1",infoItemCount)));
            }
        }

        /// <summary>
        /// Information Item Count Test
        /// </summary>
        /// <param name="field">Field on which to perform test.</param>
        /// <param name="numMandatory">Number of mandatory SLC fields.</param>
        /// <returns>Result</returns>
        public static Result InfoItemCountAllMandatory(Field field, uint numMandatory)
        {
            SubField subField = (field == null) ? null : field.GetSingleSubField();
            String testName = TestNameFormat(field, "InfoItemCount");
            return GenericTests.InfoItemCountAllMandatory(subField, numMandatory, testName);
        }

        /// <summary>
        /// Information Item Count Test
        /// </summary>
        /// <param name="field">Field on which to perform test.</param>
        /// <param name="numOptional">Number of optional SLC fields.</param>
        /// <returns>Result</returns>
        public static Result InfoItemCountAllOptional(Field field, uint numOptional)
        {
            SubField subField = (field == null) ? null : field.GetSingleSubField();
            String testName = TestNameFormat(field, "InfoItemCount");
            return GenericTests.InfoItemCountAllOptional(subField, numOptional, testName);
        }

        /// <summary>
        /// Information Item Count Test: Field can have mandatory and optional fields.
        /// </summary>
        /// <param name="field">Field on which to perform test.</param>
        /// <param name="totInfoItems">Total number of SLC fields.</param>
        /// <param name="optionalIdxs">Indexes of optional SLC fields.</param>
        /// <returns>Result</returns>
        public static Result InfoItemCountMandatoryAndOptional(Field field, uint totInfoItems, List<uint> optionalIdxs)
        {
            var subField = (field == null) ? null : field.GetSingleSubField();
            var testName = TestNameFormat(field, "InfoItemCount");
            return GenericTests.InfoItemCountMandatoryAndOptional(subField, totInfoItems, testName, optionalIdxs);
        }

        #endregion

        #region Equality Testing

        /// <summary>
        /// Equality Test
        /// </summary>
        /// <param name="fld">Field on which to perform test</param>
        /// <param name="value">Value against which to compare.</param>
        /// <param name="binary">Set to TRUE to indicate field data is binary.</param>
        /// <returns>Test result.</returns>
        /// <seealso cref="GenericTests.ValueEquals(Field, ValueType, b)"/>
        public static Result ValueEquals(Field fld, ValueType value, bool binary = false)
        {
            string testName = TestNameFormat(fld, "Value");
            // A null field, or one without data, returns Fail "Cannot Test Value (Empty)".
            // GetSingleInformationItem is therefore only reached on a field with data.
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            InformationItem item = fld.GetSingleInformationItem();
            // Even in the binary case, we might get ASCII-type input - so we'll address that by comparing with value.Equals
            return GenericTests.ValueEquals(item, value, testName, binary);
        }

        /// <summary>
        /// Equality Test
        /// </summary>
        /// <param name="fld">Field on which to perform test</param>
        /// <param name="value">Value against which to compare.</param>
        /// <returns>Test result.</returns>
        /// <seealso cref="GenericTests.ValueEquals(Field, Object)"/>
        public static Result ValueEquals(Field fld, String value)
        {
            string testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            byte[] data = fld.GetData();
            string fldValue = Ascii.ToString(data);
            string message = string.Format("{0} Equals {1}", fldValue, value);
            // string.Equals is ordinal and case-sensitive here. It compares the whole field data
            // decoded as ASCII.
            eResult result = value.Equals(fldValue) ? eResult.Ok : eResult.Error;
            return new Result(eLevel.L1, testName, result, message);
        }

        /// <summary>
        /// Equality Test
        /// </summary>
        /// <param name="fld1">Field on which to perform test</param>
        /// <param name="fld2">Value against which to compare.</param>
        /// <param name="binary">Binary or Ascii?</param>
        /// <returns>Test result.</returns>
        /// <seealso cref="GenericTests.ValueEquals(byte[], byte[], string)"/>
        public static Result ValueEquals(Field fld1, Field fld2, bool binary = false)
        {
            var testName = TestNameFormat(new List<Field> { fld1, fld2 }, "Value");
            eResult result;
            string message;
            var fldvalue1 = (fld1 == null) ? null : fld1.GetData();
            var fldvalue2 = (fld2 == null) ? null : fld2.GetData();
            bool len1 = !ByteUtilities.IsNullOrEmpty(fldvalue1);
            bool len2 = !ByteUtilities.IsNullOrEmpty(fldvalue2);
            // binary only changes how values appear in the message, hex or ASCII. The comparison
            // is always byte-wise.
            string value1 = !len1 ? String.Empty : binary ? Hex.NiceHexString(fldvalue1) : Ascii.ToString(fldvalue1);
            string value2 = !len2 ? String.Empty : binary ? Hex.NiceHexString(fldvalue2) : Ascii.ToString(fldvalue2);
            if ((fld1 == null) || (fld2 == null))
            {
                message = "Cannot Test Empty Fields";
                result = eResult.Error;
            }
            else if (!len1 && !len2)
            {

                // Both values empty gives Skip. Exactly one empty gives Fail.
                message = "Cannot Test Field {0}.{1:000} And {2}.{3:000} Values (Empty)";
                message = string.Format(message, fld1.RecordType, fld1.FieldNumber, fld2.RecordType, fld2.FieldNumber);
                result = eResult.Message;
            }
            else if (!len1)
            {
                message = "{0}.{1:000} Value (Empty) Equals {2}.{3:000} Value {4}";
                message = string.Format(message, fld1.RecordType, fld1.FieldNumber, fld2.RecordType, fld2.FieldNumber, value2);
                result = eResult.Error;
            }
            else if (!len2)
            {
                message = "{0}.{1:000} Value {2} Equals {3}.{4:000} Value (Empty)";
                message = string.Format(message, fld1.RecordType, fld1.FieldNumber, value1, fld2.RecordType, fld2.FieldNumber);
                result = eResult.Error;
            }
            else
            {
                message = "{0}.{1:000} Value {2} Equals {3}.{4:000} Value {5}";
                message = string.Format(message, fld1.RecordType, fld1.FieldNumber, value1, fld2.RecordType, fld2.FieldNumber, value2);
                result = ByteUtilities.ArraysAreEqual(fldvalue1, fldvalue2) ? eResult.Ok : eResult.Error;
            }
            // This result is reported at Verbose level.
            return new Result(eLevel.L1, "Value", result, message);
        }

        #endregion

        #region Greater Than Testing

        /// <summary>
        /// Greater Than Test
        /// </summary>
        /// <param name="fld">Field on which to perform test</param>
        /// <param name="value">Value against which to compare.</param>
        /// <param name="binary">Set to TRUE to indicate field data is binary.</param>
        /// <returns>Test result.</returns>
        /// <seealso cref="GenericTests.ValueGreaterThanEquals(InformationItem, ValueType, string, bool)"/> 
        public static Result ValueGreaterThanEqual(Field fld, ValueType value, bool binary = false)
        {
            string testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            InformationItem item = fld.GetSingleInformationItem();
            return GenericTests.ValueGreaterThanEquals(item, value, testName, binary);
        }

        #endregion

        #region Within Inclusive Range Testing

        /// <summary>
        /// Within Inclusive Range Test
        /// </summary>
        /// <param name="fld">Field on which to perform test</param>
        /// <param name="min">Lower bound value.</param>
        /// <param name="max">Upper bound value.</param>
        /// <param name="binary">Set to TRUE to indicate field data is binary.</param>
        /// <returns>Test result.</returns>
        /// <seealso cref="GenericTests.ValueRangeInclusive(InformationItem, ValueType, ValueType, string, bool)"/> 
        public static Result ValueInclusiveRange(Field fld, ValueType min, ValueType max, bool binary = false)
        {
            string testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            InformationItem item = fld.GetSingleInformationItem();
            return GenericTests.ValueRangeInclusive(item, min, max, testName, binary);
        }

        /// <summary>
        /// Within Inclusive Range Hex String Test
        /// </summary>
        /// <param name="fld">Field on which to perform test</param>
        /// <param name="min">Lower bound inclusive value.</param>
        /// <param name="max">Upper bound inclusive value.</param>
        /// <param name="length">Length of Min and Max</param>
        /// <returns>Test result.</returns>
        /// <seealso cref="AssertTest.InclusiveRange"/> 
        public static Result ValueRangeHexString(Field fld, string min, string max, int? length)
        {
            string testName = TestNameFormat(fld, "Value");
            string message;
			// Check for empty
			var value = fld.GetData();
			// Empty data fails here directly, with the same message as the shared empty-field
			// guard.
			if (ByteUtilities.IsNullOrEmpty(value))
			{
				message = String.Format("Cannot Test Value (Empty)");
				return new Result(eLevel.L1, testName, eResult.Error, message);
			}
            // Ok, should be non-empty
            string hex = Ascii.ToString(value);
            // Field data and both bounds are parsed as hexadecimal text. Example: "1F" is within
            // "00" to "FF" because 31 lies in 0 to 255.
            uint num = Hex.HexStringToNumber(hex);
            uint valMin = Hex.HexStringToNumber(min);
            uint valMax = Hex.HexStringToNumber(max);
            Result r = AssertTest.InclusiveRange(eLevel.L1, testName, num, valMin, valMax);
            message = String.Format("{0} Is In Inclusive Range {1} to {2}", Hex.UintToHexString(num, length), Hex.UintToHexString(valMin, length), Hex.UintToHexString(valMax, length));
            // Only the outcome of the assertion is kept. Its message is replaced by one showing
            // the values in hex, formatted with length.
            return new Result(eLevel.L1, testName, r.Results, message);
        }

        #endregion

        #region Set Testing

        ///<summary>
        ///Set Test
        ///</summary>
        ///<param name="fld">Field on which to perform test.</param>
        ///<param name="valid">Set of valid values against which to compare.</param>
        ///<param name="binary">Set to TRUE to indicate field data is binary.</param>
        ///<returns>Test result</returns>
        /// <seealso cref="GenericTests.ValueMemberOf(IInformationItem, uint[], string, bool)"/>
        public static Result ValueMemberOf(Field fld, uint[] valid, bool binary = false)
        {
            string testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            InformationItem item = fld.GetSingleInformationItem();
            return GenericTests.ValueMemberOf(item, valid, testName, binary);
        }

        ///<summary>
        /// Set Test
        ///</summary>
        ///<param name="fld">Field on which to perform test.</param>
        ///<param name="valid">Set of valid values against which to compare.</param>
        ///<returns>Test result</returns>
        /// <seealso cref="GenericTests.ValueMemberOf(IInformationItem, string[], string)"/>
        public static Result ValueMemberOf(Field fld, string[] valid)
        {
            string testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            var item = fld.GetSingleInformationItem();
            return GenericTests.ValueMemberOf(item, valid, testName);
        }

        /// <summary>
        /// Table Test
        /// </summary>
        /// <typeparam name="T">IComparable type.</typeparam>
        /// <param name="fld">Field on which to perform test</param>
        /// <param name="theTable">Table with values against which to compare.</param>
        /// <returns>Test result.</returns>
        /// <seealso cref="GenericTests.ValueMemberOfTable"/>
        public static Result ValueMemberOfTable<T>(Field fld, Table<T> theTable) where T : System.IComparable
        {
            string testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            InformationItem item = fld.GetSingleInformationItem();
            // The table lookup is always run as non-binary.
            return GenericTests.ValueMemberOfTable(theTable, item, testName, false);
        }
        #endregion

        #region Opaque Testing

        /// <summary>
        /// Value Opaque Method
        /// </summary>
        /// <param name="fld">Field on which to perform test.</param>
        /// <param name="message">Commentary on a given test.</param>
        /// <returns></returns>
        public static Result ValueOpaque(Field fld, String message = "")
        {
            String testName = TestNameFormat(fld, "Value");
            // The field's data is never read. The field only names the test.
            return GenericTests.Opaque(testName, message);
        }

        #endregion

        #region ValueIsValidDate Testing

        ///<summary>
        /// Is Valid Local Date
        ///</summary>
        ///<param name="fld">Field on which to perform test.</param>
        ///<returns>Test result</returns>
        /// <seealso cref="GenericTests.ValueIsValidLocalDate"/>
        public static Result ValueIsValidLocalDate(Field fld)
        {
            var testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            return GenericTests.ValueIsValidLocalDate(fld.GetSingleInformationItem(), testName);
        }

        /// <summary>
        /// Is Valid UTC
        /// </summary>
        /// <param name="fld">Field on which to perform test.</param>
        /// <returns>Test result</returns>
        /// <seealso cref="GenericTests.ValueIsValidUTC"/>
        public static Result ValueIsValidUTC(Field fld)
        {
            var testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            return GenericTests.ValueIsValidUTC(fld.GetSingleInformationItem(), testName);
        }
        #endregion

        #region Format Specific Testing

        ///<summary>
        /// Format Is XX.XX Test.  This is format used in multiple fields, not junk.
        ///</summary>
        ///<param name="fld">Field on which to perform test.</param>
        ///<returns>Test result.</returns>
        public static Result FormatIsXXDotXX(Field fld)
        {
            var testName = TestNameFormat(fld, "Value");
            Result r = FldNotNullOrEmpty(fld, eLevel.L1, testName);
            if (r.Results != eResult.Ok)
                return r;
            byte[] data = fld.GetData();
            string sData = Ascii.ToString(data);
            // This message is used only when the test passes.
            String message = String.Format("{0} Is Format XX.XX", sData);
            byte[] valid = new byte[] { (byte)'.' };
            // Length is checked first so that indexes 0 to 4 below stay in range.
            if (data.Length != 5) // 2 + '.' + 2
            {
                message = "Invalid Length";
                return new Result(eLevel.L1, testName, eResult.Error, message);
            }
            // '.' is allowed as an extra character. A character-type failure is returned as it
            // stands, so wrong characters are reported before layout.
            Result r2 = CharType(fld, eCharType.AlphaNumeric, valid);
            if (r2.Results != eResult.Ok)
                return r2;
            // Alphanumerics already passed, so this rejects letters and a misplaced dot. Example:
            // "12.34" passes, while "AB.CD" and "1.234" fail here.
            if (!Ascii.IsNumeric(data[0]) || !Ascii.IsNumeric(data[1]) ||
                (data[2] != '.') ||
                !Ascii.IsNumeric(data[3]) || !Ascii.IsNumeric(data[4]))
            {
                message = "Invalid Format";
                return new Result(eLevel.L1, testName, eResult.Error, message);
            }
            return new Result(eLevel.L1, testName, eResult.Ok, message);
        }
        #endregion

        #region Proper Shape

        public static bool ProperShape_Is1x1(Field field)
        {
            // True only when there is exactly one present subfield and the first subfield has
            // exactly one present tag.
            return ((field.CountSubFieldsPresent() == 1) && (field.SubFields[0].CountInfoItemTagsPresent() == 1));
        }

        /// <summary>
        /// Evaluate Subfields with a single SLC per Subfield.  Useful for fields with a repeating single value.
        /// </summary>
        /// <param name="field">Field to evaluate</param>
        /// <param name="minSubFieldCount">Min subfields</param>
        /// <param name="maxSubFieldCount">Max subfields</param>
        /// <returns></returns>
        public static bool ProperShapeSubFieldsRepeatingValues(Field field, uint minSubFieldCount, uint maxSubFieldCount)
        {
            // Basic Sanity Check
            if (minSubFieldCount > maxSubFieldCount)
                return false;
            // Check for Existence of Subfields (Intentionally Different From FldNotNull)
            if (!FldHasSubFields(field))
                return false;
            // The range applies to the full SubFields list, while the check above counts present
            // subfields. Every subfield must carry exactly one present tag.
            var testSubfieldRange = (field.SubFields.Count >= minSubFieldCount) && (field.SubFields.Count <= maxSubFieldCount);
            var testSingleSlcPerSubfield = field.SubFields.All(sf => (sf != null) && (sf.CountInfoItemTagsPresent() == 1));
            return (testSubfieldRange && testSingleSlcPerSubfield);
        }

        /// <summary>
        /// Method to validate a field structure
        /// </summary>
        /// <param name="field">Field to deeply inspect</param>
        /// <param name="totalInfoItems">Total number of information items</param>
        /// <returns></returns>
        public static bool ProperShapeInfoItems(Field field, uint totalInfoItems)
        {
            // Passes only with exactly one subfield whose present tag count equals totalInfoItems.
            if (FldHasSubFields(field) && (field.SubFields.Count == 1))
            {
                var infoItemCount = field.SubFields[0].CountInfoItemTagsPresent();
                return (infoItemCount == totalInfoItems);
            }
            return false;
        }

        /// <summary>
        /// Method to Validate a field structure
        /// </summary>
        /// <param name="field">Field to inspect</param>
        /// <param name="totalInfoItemsGTE">Min number of subfield count requirement</param>
        /// <param name="even">True=must be an even count; False=Must be an odd count.</param>
        /// <returns></returns>
        public static bool ProperShapeInfoItemsCountVaries(Field field, uint totalInfoItemsGTE, bool even = true)
        {
            if (!FldHasSubFields(field))
            {
                return false;
            }
            if (field.SubFields.Count == 1)
            {
                var infoItemCount = field.SubFields[0].CountInfoItemTagsPresent();
                // Example: with a minimum of 2 and even true, counts 2, 4 and 6 pass and 3 fails.
                // With even false, 3 and 5 pass.
                return ((infoItemCount >= totalInfoItemsGTE) && ((infoItemCount % 2) == (even ? 0 : 1)));
            }
            return false;
        }

        #endregion

        #region IF-THEN Conditionals

        /// <summary>
        /// Conditional Field Test.  If fld #1 exists, then fld #2 must exist.
        /// </summary>
        /// <param name="rec">Record containing the fields.</param>
        /// <param name="fld1Num">Field 1 Number</param>
        /// <param name="fld2Num">Field 2 Number</param>
        /// <param name="testName">[OPTIONAL] Test name.</param>
        public static void ConditionalField(IRecord rec, uint fld1Num, uint fld2Num, String testName = null)
        {
            var name = testName ?? String.Format("{0}.{1:000}-CondCode Dependent", rec.RecordType, fld2Num);
            var fld1 = rec.GetFirstOccurrenceByNumber(fld1Num);
            var fld2 = rec.GetFirstOccurrenceByNumber(fld2Num);
            // With field 1 absent the rule does not apply and nothing is recorded. Only the first
            // occurrence of each number is looked at.
            if (fld1 == null)
                return;
            var pass = (fld2 != null);
            String message = String.Format("If Field {0}.{1:000} Present, Then Field {0}.{2:000} Present", rec.RecordType, fld1Num, fld2Num);
            // The result is recorded on field 1 only.
            fld1.Results.Add(new Result(eLevel.L1, name, (pass ? eResult.Ok : eResult.Error), message));
        }

        /// <summary>
        /// Conditional Field Test.  If and only if fld #1 exists, then fld #2 must exist.  CNST_14 with CNST_13
        /// </summary>
        /// <param name="rec">Record containing the fields.</param>
        public static void ConditionalFields_14_Iff_13(IRecord rec)
        {
            const uint FldNum1 = 13;
            const uint FldNum2 = 14;
            const uint Value = 19;
            if (!RecordLevelTests.RecNotNullOrEmpty(rec))
            {
                return;
            }
            var testName = String.Format("{0}.{1:000}-{0}.{2:000}-Conditional", rec.RecordType, FldNum1, FldNum2);
            String message = String.Format("Field {0}.{1:000} Present If And Only If Field {0}.{2:000} Contains {3}", rec.RecordType, FldNum2, FldNum1, Value);
            var fld13 = rec.GetFirstOccurrenceByNumber(FldNum1);
            var fld14 = rec.GetFirstOccurrenceByNumber(FldNum2);
            Result r;
            // Outcomes:
            if (fld13 == null)
            {
                if (fld14 == null)
                {
                    return;
                }
                r = new Result(eLevel.L1, testName, eResult.Error, String.Format("Field {0} Does Not Exist", FldNum1));
                fld14.Results.Add(r);
            }
            else
            {
                // Does the subfield have value '19'?
                bool val19 = fld13.SubFields.Any(s => (s != null) && s.InformationItems.Any(i => (i != null) && (i.Data.ToNumber() == Value)));
                // Any information item of any subfield counts, so a field 13 holding 4 and 19
                // qualifies.
                if (val19)
                {
                    if (fld14 != null)
                    {
                        r = new Result(eLevel.L1, testName, eResult.Ok, message);
                        fld13.Results.Add(r);
                        fld14.Results.Add(r);
                    }
                    if (fld14 == null)
                    {
                        r = new Result(eLevel.L1, testName, eResult.Error, String.Format("Field {0} Does Not Exist", FldNum2));
                        fld13.Results.Add(r);
                    }
                    return;
                }
                if (fld14 != null)
                {
                    r = new Result(eLevel.L1, testName, eResult.Error, String.Format("Field {0} Does Not Contain Value {1}", FldNum1, Value));
                    fld13.Results.Add(r);
                    fld14.Results.Add(r);
                }
            }
        }

        /// <summary>
        /// Conditional Field Test.  CNST_13 and CNST_15.  If fld15 exists, then fld13 must exist, and must have the value 19.  If fld15 doesn't exist, then no requirements for fld13.
        /// </summary>
        /// <param name="rec">Record containing the fields.</param>
        public static void ConditionalFields_13_If_15(IRecord rec)
        {
            const uint FldNum1 = 13;
            const uint FldNum2 = 15;
            const uint Value = 19;
            if (!RecordLevelTests.RecNotNullOrEmpty(rec))
            {
                return;
            }
            var testName = String.Format("{0}.{1:000}-{0}.{2:000}-Conditional", rec.RecordType, FldNum1, FldNum2);
            String message = String.Format("If Field {0}.{1:000} Present, Then Field {0}.{2:000} Contains {3}", rec.RecordType, FldNum2, FldNum1, Value);
            var fld13 = rec.GetFirstOccurrenceByNumber(FldNum1);
            var fld15 = rec.GetFirstOccurrenceByNumber(FldNum2);

            Result r;
            // Only the presence of field 15 triggers the rule. Without it nothing is recorded, not
            // even a Pass.
            if (fld15 == null)
            {
                // Passed b/c Cnst_15 is not present
                return;
            }
            if (fld13 == null)
            {
                // Fails b/c Cnst_15 is present, and Cnst_13 doesn't exist.
                r = new Result(eLevel.L1, testName, eResult.Error, String.Format("Field {0} Does Not Exist", FldNum1));
                fld15.Results.Add(r);
                return;
            }
            // Eval subfield contents
            bool val19 = fld13.SubFields.Any(s => (s != null) && s.InformationItems.Any(i => (i != null) && (i.Data.ToNumber() == Value)));
            // This starts as Pass and is replaced on failure. In both cases the same result
            // instance goes on both fields.
            r = new Result(eLevel.L1, testName, eResult.Ok, message);
            if (!val19)
            {
                // Fails b/c Cnst_15 is present, and Cnst_13 doesn't have value 19.
                r = new Result(eLevel.L1, testName, eResult.Error, String.Format("Field {0} Does Not Contain {1}", FldNum1, Value));
                fld13.Results.Add(r);
                fld15.Results.Add(r);
            }
            else
            {
                // Pass
                fld13.Results.Add(r);
                fld15.Results.Add(r);
            }
            return;
        }
        #endregion

        #region Conditional SLC Tests
        /// <summary>
        /// Confirm Equality for Fields Given Specific Conditions
        /// </summary>
        /// <param name="rec">Record containing the fields.</param>
        /// <param name="fldNum1">Field number to be tested for an event value.</param>
        /// <param name="fldNum2">Alien field to be evaluated.</param>
        /// <param name="fldNum3">Host field.</param>
        /// <param name="testName">Name of the test</param>
        public static void ConditionalSlc(IRecord rec, uint fldNum1, uint fldNum2, uint fldNum3, string testName)
        {
            if (!RecordLevelTests.RecNotNullOrEmpty(rec))
            {
                return;
            }
            var fld1 = rec.GetFirstOccurrenceByNumber(fldNum1);
            var fld2 = rec.GetFirstOccurrenceByNumber(fldNum2);
            var fld3 = rec.GetFirstOccurrenceByNumber(fldNum3);
            // If any of the three fields is missing or empty, or field 1 is not 1 or 2, no result
            // is added.
            if (!FldNotNullOrEmpty(fld1) || !FldNotNullOrEmpty(fld2) || !FldNotNullOrEmpty(fld3))
            {
                return;
            }
            var value1 = fld1.GetData().ToNumber();
            var value2 = fld2.GetData().ToNumber();
            var value3 = fld3.GetData().ToNumber();
            if ((value1 != 1) && (value1 != 2))
            {
                return;
            }
            var message = String.Format("{0}.{1:000} Equals 1 OR 2, So {0}.{2:000} Value {3} Equals {0}.{4:000} Value {5}", rec.RecordType, fldNum1, fldNum2, value2, fldNum3, value3);
            // The equality is byte-wise on the raw data, while the message shows parsed numbers.
            // So "08" against "8" fails although both show as 8.
            var result = FieldLevelTests.ValueEquals(fld2, fld3).Results;
            // The outcome is recorded on field 1, under the caller's test name.
            fld1.Results.Add(new Result(eLevel.L1, testName, result, message));
        }

        /// <summary>
        /// Last Field Test
        /// </summary>
        /// <param name="rec">Record containing the fields.</param>
        public static void Field999Last(IRecord rec)
        {
            if (!RecordLevelTests.RecNotNullOrEmpty(rec))
            {
                return;
            }
            var fldsFound = rec.GetAllFieldsByNumber(999);
            if ((fldsFound == null) || (fldsFound.Count() == 0))
            {
                return;
            }
            // The test name is taken from the first occurrence.
            var testName = TestNameFormat(fldsFound[0], "Last");
            testName = String.Format("Traditional: {0}", testName);
            var lastField = rec.Fields.Last();
            // Every occurrence of field 999 gets a result, and only one equal to the record's last
            // field can pass. With two occurrences at least one fails.
            foreach (var fld in fldsFound)
            {
                fld.Results.Add(new Result(eLevel.L1, testName, fld.Equals(lastField) ? eResult.Ok : eResult.Error, ""));
            }
        }
        #endregion

		#region Test Image Formatting

		///<summary>
        /// Image Format Valid
        ///</summary>
		public static void ImageFormatValid(IRecord rec, uint imgFldNum, bool binary = false)
		{
			if (!RecordLevelTests.RecNotNullOrEmpty(rec))
				return;

			var imgFld = rec.GetFirstOccurrenceByNumber(imgFldNum);
			if (imgFld == null) return;
			// This validates the record's decoded image, not the image field's bytes. The field
			// only receives the results.
			var img = rec.FormattedImage;
			if (img == null)
				return;

			var imageResults = img.Test(true);
			// All() on an empty list is true, so an image that returns no results counts as Pass.
			var result = imageResults.All(res => (res.Results == eResult.Ok)) ? eResult.Ok : eResult.Error;
			var testName = string.Format("{0}.{1:000}-Valid Image Format: {2}", rec.RecordType, imgFldNum, rec.ImageFormat);
			// The summary is added before the detailed results, so it comes first in the field's
			// list.
			imgFld.Results.Add(new Result(eLevel.L1, testName, result, ""));
			imgFld.Results.AddRange(imageResults);

			return;
		}

		///<summary>
        /// Matches Image Metadata
        ///</summary>
		public static void MatchesImageMetadata(IRecord rec, eImageFeature feat, uint featFldNum, uint imgFldNum, bool binary = false)
		{
			if (!RecordLevelTests.RecNotNullOrEmpty(rec))
				return;

			var featFld = rec.GetFirstOccurrenceByNumber(featFldNum);
			var imgFld = rec.GetFirstOccurrenceByNumber(imgFldNum);
			if ((featFld == null) || (imgFld == null)) return;
			var testName = TestNameFormat(featFld, "Matches Image Metadata");

			var fldVal = featFld.GetData();
			var imgRes = rec.FormattedImage;

			// An empty feature field adds no result and returns before the image is touched.
			if (ByteUtilities.IsNullOrEmpty(fldVal))
				return; // Test is irrelevant w/o value
			if (imgRes == null)
				return;

			// FIRST - Check if this image type even has the feature in question.  
			var feats = imgRes.GetAvailableFeatures();
			// Compression is exempt from both feature checks because it is judged by comparing
			// image formats, not a stored feature value.
			if (!feats.Contains(feat) && (feat != eImageFeature.CompressionAlgorithm))
			{
				// The test is irrelevant to this type of image
				return;
			}

			var actualFeat = imgRes.GetFeature(feat);
			if (!actualFeat.HasValue && (feat != eImageFeature.CompressionAlgorithm))
			{
				string msg = string.Format("{0} Not Found In Image Metadata", feat);
				// A missing feature is reported on the image field. Every other outcome goes on
				// the feature field.
				imgFld.Results.Add(new Result(eLevel.L1, testName, eResult.Error, msg));
				return;
			}

			// With binary the bytes are read as an unsigned number, otherwise as ASCII digits. The
			// density handlers re-read the field and the compression handler uses the raw bytes.
			// So num is used only for scale units, width, height and the default comparison.
			var num = binary ? fldVal.UnsignedValue() : fldVal.ToNumber();
			switch (feat)
			{
				case eImageFeature.CompressionAlgorithm:
					featFld.Results.Add(GetCgaResults(testName, imgRes, fldVal, binary));
					return;
				case eImageFeature.ScaleUnits:
					featFld.Results.Add(GetScaleUnitsResults(testName, imgRes, num));
					return;
				case eImageFeature.HorizontalDensityUnits:
					featFld.Results.Add(GetHorizontalDensityResults(testName, rec, featFld));
					return;
				case eImageFeature.VerticalDensityUnits:
					featFld.Results.Add(GetVerticalDensityResults(testName, rec, featFld));
					return;
				case eImageFeature.Height:
				case eImageFeature.Width:
					// JPEG width and height can differ between segments, so they get the looser
					// check.
					if (imgRes.Format == eImageFormat.JPEG)
					{
						featFld.Results.Add(GetJpegWidthOrHeightResults(testName, feat, imgRes, num));
						return;
					}
					var result = (num == actualFeat) ? eResult.Ok : eResult.Error;
					string message = string.Format("{0} Equals Image {1} {2}", num, feat, actualFeat);
					featFld.Results.Add(new Result(eLevel.L1, testName, result, message));
					return;
			}
			// Basic - No Else Needed:
			var result2 = (num == actualFeat) ? eResult.Ok : eResult.Error;
			// Any feature not handled above is compared directly. actualFeat has a value here
			// because compression, the only feature let through without one, has already returned.
			var message2 = string.Format("{0} Equals Image {1} {2}", num, feat, actualFeat);
			featFld.Results.Add(new Result(eLevel.L1, testName, result2, message2));
			return;
		}

		private static Result GetCgaResults(string testName, IImage imgData, byte[] cgaFldData, bool binary)
        {
            eImageFormat imgFormat = imgData.Format;
            String message;
            // Skip when the image format is unknown or the compression field is empty.
            if ((imgFormat == eImageFormat.Unknown) || (cgaFldData.IsNullOrEmpty()))
            {
                message = String.Format("Unknown image format or compression algorithm");
                return new Result(eLevel.L1, testName, eResult.Message, message);
            }

            // Conversion
            string fldCga = (binary) ? Tables.Table15.GetMemberByIndex(cgaFldData.UnsignedValue()) : Ascii.ToString(cgaFldData);
            // A binary field holds an index that is looked up in Table15 to get the name mapped to
            // an image format. ASCII data is mapped as it stands.
            eImageFormat cgaImgFormat = GenericTests.StringToImageFormat(fldCga);
            bool imgResIsRaw = (cgaImgFormat == eImageFormat.Raw);
            eResult res = ((imgFormat == cgaImgFormat)) ? eResult.Ok : eResult.Error;
            // In the binary case the message shows the code as a number, not the looked-up name.
            message = String.Format("{0} Matches Image Field Metadata", binary ? cgaFldData.UnsignedValue().ToString() : fldCga);
            // A field declaring no compression while the image is detected as another format gives
            // Skip, not Fail. The message names both.
            if ((res == eResult.Error) && (imgResIsRaw))
            {
                // Cga is None (NRF)
                res = eResult.Message;
                message = String.Format("{0} Specified, But {1} Detected", binary ? cgaFldData.UnsignedValue().ToString() : fldCga, imgFormat);
            }
            return new Result(eLevel.L1, testName, res, message);
        }

        private static Result GetJpegWidthOrHeightResults(string testName, eImageFeature feat, ImageClass imgData, uint fldValue)
        {
            uint? jpegValue = imgData.GetFeature(feat);
            eResult match = (fldValue == jpegValue) ? eResult.Ok : eResult.Error;
            // An exact match on the image's primary value passes at once. Only a mismatch goes on
            // to the per-segment values.
            if (match == eResult.Ok)
            {
                return new Result(eLevel.L1, testName, match, String.Format("{0} Equals Image {1} {2}", fldValue, feat, jpegValue));
            }
            // Can't run strict comparison, b/c it is segmented JPEG, will depend upong which image segment the Tests were leveraged against
            var jpgImgRes = (JPEG)imgData;
            var jpgValues = (feat == eImageFeature.Height) ? jpgImgRes.GetHeights() : jpgImgRes.GetWidths();
            // No segment values at all is a Fail.
            if (jpgValues.Count == 0)
            {
                return new Result(eLevel.L1, testName, eResult.Error, "No Values Specified In Metadata");
            }
            if (jpgValues.Count == 1)
            {
                var match2 = (fldValue == jpgValues[0]) ? eResult.Ok : eResult.Error;
                var message2 = String.Format("{0} Equals Image {1} {2}", fldValue, feat, jpgValues[0]);
                return new Result(eLevel.L1, testName, match2, message2);
            }
            // Presume something sensible was put in the field, so we use it if we can
            var test = AssertTest.MemberOf(eLevel.L1, testName, fldValue, jpgValues.ToArray());
            var result = test.Results;
            var message3 = String.Empty; 
            // This builds "480, 240, " and then cuts at the last comma to give "480, 240".
            message3 = jpgValues.Aggregate(message3, (current,uValid) => current + (uValid + ", "));
            message3 = message3.Remove(message3.LastIndexOf(','));
            message3 = String.Format("{0} Member Of Image {1} Values Found In Image {2}", fldValue, feat, message3);
            return new Result(eLevel.L1, testName, result, message3);
        }

        private static Result GetScaleUnitsResults(string testName, IImage imgData, uint scaleUnitsFldValue)
        {
            uint? valData = imgData.GetFeature(eImageFeature.ScaleUnits);
            uint? valData2;
            eResult result;
            string message;
            eImageFormat imgFormat = imgData.Format;
            switch (imgFormat)
            {
                // For PNG, codes 1 and 2 both require the image's unit value to be 1. Code 0
                // passes without reading the image, and any other code fails.
                case eImageFormat.PNG:
                    // Works with 0 or 1 value
                    if ((scaleUnitsFldValue == 1) || (scaleUnitsFldValue == 2))
                    {
                        valData2 = valData;
                        result = (valData2.GetValueOrDefault() == 1) && valData2.HasValue ? eResult.Ok : eResult.Error;
                        message = String.Format("Value Equals {0}, So Image {1} Value {2} Equals 1", scaleUnitsFldValue, eImageFeature.ScaleUnits, valData);
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    else if (scaleUnitsFldValue == 0)
                    {
                        result = eResult.Ok;
                        message = String.Format("Value Equals {0}, So No Scale Provided", scaleUnitsFldValue);
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    result = eResult.Error;
                    message = String.Format("Value {0}, Not Supported", scaleUnitsFldValue);
                    return new Result(eLevel.L1, testName, result, message);
                // For JPEG, 0 passes without reading the image. Otherwise the image unit value
                // must exist and equal the field exactly.
                case eImageFormat.JPEG:
                    // Works with 0 or positive int
                    if (scaleUnitsFldValue == 0)
                    {
                        result = eResult.Ok;
                        message = String.Format("Value Equals {0}, So No Scale Provided", scaleUnitsFldValue);
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    valData2 = valData;
                    uint num = scaleUnitsFldValue;
                    result = (valData2.GetValueOrDefault() == num) && valData2.HasValue ? eResult.Ok : eResult.Error;
                    message = String.Format("{0} Equals Image {1} {2}", scaleUnitsFldValue, eImageFeature.ScaleUnits, valData);
                    return new Result(eLevel.L1, testName, result, message);
                // Other image formats give Skip.
                default:
                    result = eResult.Message;
                    message = String.Format("Not Supported For Image Type {0}", imgFormat);
                    return new Result(eLevel.L1, testName, result, message);
            }
        }

        private static Result GetHorizontalDensityResults(string testName, IRecord rec, Field featField)
        {
            uint? imgVal = rec.FormattedImage.GetFeature(eImageFeature.HorizontalDensityUnits);
            var imgFormat = rec.FormattedImage.Format;
            var fldValue = featField.GetData().ToNumber();
            eResult result;
            String message;
            // Skips happen in this order: image horizontal density missing, field 8 missing, image
            // vertical density missing. The vertical density is only used by the ratio branch but
            // is required up front.
            if (imgVal == null)
            {
                result = eResult.Message;
                message = String.Format("Could not find Image Horizontal Density Value");
                return new Result(eLevel.L1, testName, result, message);
            }
            // Field 8 holds the scale-unit code that picks the branch below. Without it nothing
            // can be compared, so the result is Skip.
            Field slcField = rec.GetFirstOccurrenceByNumber(8);
            if (slcField == null)
            {
                result = eResult.Message;
                message = String.Format("Result Based On Missing SLC Field");
                return new Result(eLevel.L1, testName, result, message);
            }
            var fldSLCValue = slcField.GetData().ToNumber();
            // Res Can Only Be Derived (If At All) From Image Dimensions.
            uint? valNum = rec.FormattedImage.GetFeature(eImageFeature.VerticalDensityUnits);
            if (valNum == null)
            {
                result = eResult.Message;
                message = String.Format("Could not find Image Vertical Density Value");
                return new Result(eLevel.L1, testName, result, message);
            }
            switch (imgFormat)
            {
                // The image value is taken as a per-metre density. For scale code 1 (per inch) or
                // 2 (per cm) it is multiplied by 0.0254 or 0.01, and the field passes if it
                // matches either rounding. Example: 19685 with code 1 gives 499.999, so a field of
                // 499 or 500 passes. With code 2 it gives 196.85, so 196 or 197 passes.
                case eImageFormat.PNG:
                    // 500 dpi == 500/inch == 500 * 2.54 cm/10cm.
                    if ((fldSLCValue == 1) || (fldSLCValue == 2))
                    {
                        double convert = (fldSLCValue == 1) ? 0.0254 : 0.01;
                        string slc = (fldSLCValue == 1) ? "meters/inch" : "meters/cm";
                        // imgDensity = Convert * slc
                        double check = convert * imgVal.Value;
                        var dpmFloor = (uint)Math.Floor(check);
                        var dpmCeiling = (uint)Math.Ceiling(check);
                        bool testFloor = (dpmFloor == fldValue);
                        bool testCeiling = (dpmCeiling == fldValue);
                        result = (testFloor || testCeiling) ? eResult.Ok : eResult.Error;
                        message = String.Format("{0} Equals Image {1} Value ({2} * {3} {4}) Rounded Up {5} Or Rounded Down {6}",
                                                fldValue, eImageFeature.HorizontalDensityUnits, imgVal, convert, slc, dpmCeiling, dpmFloor);
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    // For any other scale code only the ratio can be checked. This field over
                    // field 10 must equal the image's horizontal over vertical density exactly, as
                    // doubles. Example: 3 and 2 in the fields against 300 and 200 in the image
                    // both give 1.5 and pass. A zero divisor gives infinity or NaN in double
                    // arithmetic rather than an exception.
                    Field ThpsField = rec.GetFirstOccurrenceByNumber(10);
                    if (ThpsField == null)
                    {
                        result = eResult.Message;
                        message = String.Format("Result Based On Missing TVPS Field");
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    var fldThpsValue = ThpsField.GetData().ToNumber();
                    double checkJpegDen = (double)fldValue / fldThpsValue;
                    double checkJpegRes = (double)imgVal.Value / valNum.Value;
                    result = (checkJpegDen == checkJpegRes) ? eResult.Ok : eResult.Error;
                    // The ratio branch reports under its own test name, not the one passed in.
                    testName = TestNameFormat(featField, "Aspect Ratio Matches Metadata");
                    message = String.Format("Aspect Ratio {0}/{1} Equals Image Aspect Ratio {2}/{3}", fldValue, fldThpsValue, imgVal, valNum);
                    return new Result(eLevel.L1, testName, result, message);
                // For JPEG with code 1 or 2 the image density is compared directly, with no unit
                // conversion.
                case eImageFormat.JPEG:
                    // 500 dpi == 500 * 1 pixel/x;
                    if ((fldSLCValue == 1) || (fldSLCValue == 2))
                    {
                        result = (imgVal == fldValue) ? eResult.Ok : eResult.Error;
                        message = String.Format("{0} Equals Image {1} {2}", fldValue, eImageFeature.HorizontalDensityUnits, imgVal);
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    Field TvpsField = rec.GetFirstOccurrenceByNumber(10);
                    if (TvpsField == null)
                    {
                        result = eResult.Message;
                        message = String.Format("Result Based On Missing TVPS Field");
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    var fldThpsValue1 = TvpsField.GetData().ToNumber();
                    double checkJpegDen1 = (double)fldValue / fldThpsValue1;
                    double checkJpegRes1 = (double)imgVal.Value / valNum.Value;
                    result = (checkJpegDen1 == checkJpegRes1) ? eResult.Ok : eResult.Error;
                    testName = TestNameFormat(featField, "Aspect Ratio Matches Metadata");
                    message = String.Format("Aspect Ratio {0}/{1} Equals Image Aspect Ratio {2}/{3}", fldValue, fldThpsValue1, imgVal, valNum);
                    return new Result(eLevel.L1, testName, result, message);
                default:
                    result = eResult.Message;
                    message = String.Format("Not Supported For Image Type {0}", imgFormat);
                    return new Result(eLevel.L1, testName, result, message);
            }
        }

        private static Result GetVerticalDensityResults(string testName, IRecord rec, Field featField)
        {
            uint? valNum = rec.FormattedImage.GetFeature(eImageFeature.VerticalDensityUnits);
            var imgFormat = rec.FormattedImage.Format;
            var fldValue = featField.GetData().ToNumber();
            eResult result;
            String message;
            // Skips happen in this order: image vertical density missing, image horizontal density
            // missing, field 8 missing.
            if (valNum == null)
            {
                result = eResult.Message;
                message = String.Format("Could not find Image Vertical Density Value");
                return new Result(eLevel.L1, testName, result, message);
            }
            var valDen = rec.FormattedImage.GetFeature(eImageFeature.HorizontalDensityUnits);
            if (valDen == null)
            {
                result = eResult.Message;
                message = String.Format("Could not find Image Horizontal Density Value");
                return new Result(eLevel.L1, testName, result, message);
            }
            Field slcField = rec.GetFirstOccurrenceByNumber(8);
            if (slcField == null)
            {
                result = eResult.Message;
                message = String.Format("Result Based On Missing SLC Field");
                return new Result(eLevel.L1, testName, result, message);
            }
            var fldSLCValue = slcField.GetData().ToNumber();
            switch (imgFormat)
            {
                // Same per-metre conversion as the horizontal check, applied to the image's
                // vertical density.
                case eImageFormat.PNG:
                    // 500 dpi == 500/inch == 500 * 2.54 cm/10cm.
                    if ((fldSLCValue == 1) || (fldSLCValue == 2))
                    {
                        double convert = (fldSLCValue == 1) ? 0.0254 : 0.01;
                        string slc = (fldSLCValue == 1) ? "meters/inch" : "meters/cm";
                        // imgDensity = Convert * slc
                        double check = convert * valNum.Value;
                        var dpmFloor = (uint)Math.Floor(check);
                        var dpmCeiling = (uint)Math.Ceiling(check);
                        bool testFloor = (dpmFloor == fldValue);
                        bool testCeiling = (dpmCeiling == fldValue);
                        result = (testFloor || testCeiling) ? eResult.Ok : eResult.Error;
                        message = String.Format("{0} Equals Image {1} Value ({2} * {3} {4}) Rounded Up {5} Or Rounded Down {6}",
                            fldValue, eImageFeature.VerticalDensityUnits, valNum, convert, slc, dpmCeiling, dpmFloor);
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    // This mirrors the horizontal ratio with this field as denominator: field 9
                    // over this field must equal image horizontal over vertical density. Example:
                    // field 9 = 2 and this field = 1 against image 600 and 300 gives 2.0 on both
                    // sides and passes.
                    Field thpsField = rec.GetFirstOccurrenceByNumber(9);
                    if (thpsField == null)
                    {
                        result = eResult.Message;
                        message = String.Format("Result Based On Missing THPS Field");
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    var fldThpsValue = thpsField.GetData().ToNumber();
                    double checkJpegDen = (double)fldThpsValue / fldValue;
                    double checkJpegRes = (double)valDen.Value / valNum.Value;
                    result = (checkJpegDen == checkJpegRes) ? eResult.Ok : eResult.Error;
                    testName = TestNameFormat(featField, "Aspect Ratio Matches Metadata");
                    message = String.Format("Aspect Ratio {0}/{1} Equals Image Aspect Ratio {2}/{3}", fldThpsValue, fldValue, valDen, valNum);
                    return new Result(eLevel.L1, testName, result, message);
                case eImageFormat.JPEG:
                    // 500 dpi == 500 * 1 pixel/cm;
                    if ((fldSLCValue == 1) || (fldSLCValue == 2))
                    {
                        result = (valNum == fldValue) ? eResult.Ok : eResult.Error;
                        message = String.Format("{0} Equals Image {1} {2}", fldValue, eImageFeature.VerticalDensityUnits, valNum);
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    thpsField = rec.GetFirstOccurrenceByNumber(9);
                    if (thpsField == null)
                    {
                        result = eResult.Message;
                        message = String.Format("Result Based On Missing THPS Field");
                        return new Result(eLevel.L1, testName, result, message);
                    }
                    fldThpsValue = thpsField.GetData().ToNumber();
                    checkJpegDen = (double)fldThpsValue / fldValue;
                    checkJpegRes = (double)valDen.Value / valNum.Value;
                    result = (checkJpegDen == checkJpegRes) ? eResult.Ok : eResult.Error;
                    testName = TestNameFormat(featField, "Aspect Ratio Matches Metadata");
                    message = String.Format("Aspect Ratio {0}/{1} Equals Image Aspect Ratio {2}/{3}", fldThpsValue, fldValue, valDen, valNum);
                    return new Result(eLevel.L1, testName, result, message);
                default:
                    result = eResult.Message;
                    message = String.Format("Not Supported For Image Type {0}", imgFormat);
                    return new Result(eLevel.L1, testName, result, message);
            }
        }

        ///<summary>
        /// Test if Image Data is actually the uncompressed length
        ///</summary>
		public static void ImageDataUncompressedLength(IRecord rec, uint gcaFldNum, uint hllFldNum, uint vllFldNum, uint imgFldNum, bool binary=false)
        {
            if (!RecordLevelTests.RecNotNullOrEmpty(rec))
                return;

            var hFld = rec.GetFirstOccurrenceByNumber(hllFldNum);
            var vFld = rec.GetFirstOccurrenceByNumber(vllFldNum);
            var cFld = rec.GetFirstOccurrenceByNumber(gcaFldNum);
            var imgFld = rec.GetFirstOccurrenceByNumber(imgFldNum);
            // Any of the four fields missing, or empty below, adds no result rather than a Fail.
            if ((hFld == null) || (vFld == null) || (cFld == null) || (imgFld == null))
                return;
			var testName = TestNameFormat(imgFld, "Uncompressed Image Length");

            var hData = hFld.GetData();
            var vData = vFld.GetData();
            var cData = cFld.GetData();
            var imgData = imgFld.GetData();
            // Confirm everything is there
            if (ByteUtilities.IsNullOrEmpty(hData) || ByteUtilities.IsNullOrEmpty(vData) || ByteUtilities.IsNullOrEmpty(cData) || ByteUtilities.IsNullOrEmpty(imgData))
                return;

            // Is it uncompressed?
            bool isUncompressed = (binary) ? (cData.UnsignedValue() == 0) : Ascii.ToString(cData).Equals("NONE");
            // Uncompressed means a binary code of 0 or the exact, case-sensitive ASCII text
            // "NONE". Any other code adds no result.
            if (!isUncompressed)
                return; // Not Relevant

            // Test Dims.
            var h = (binary) ? hData.UnsignedValue() : hData.ToNumber();
            var v = (binary) ? vData.UnsignedValue() : vData.ToNumber();

            // Expected Length
            uint op1 = (h * v);

            // One byte per pixel is expected, so width times height must equal the image field
            // length. Example: 500 by 600 requires 300000 bytes. The product is a uint, so in an
            // unchecked context very large dimensions wrap around instead of throwing.
            var result = (op1 == imgFld.Length) ? eResult.Ok : eResult.Error;
            var message = String.Format("Length Of Image ({1}) Equals Field {0}.{2:000} Value ({3}) Times Field {0}.{4:000} Value ({5})", rec.RecordType, imgFld.Length, hllFldNum, h, vllFldNum, v);
            imgFld.Results.Add(new Result(eLevel.L1, testName, result, message));
        }

		#endregion

		// Making this as a method in case I want to change the string at a later time.
        private static string TestNameFormat(Field field, String description)
        {
            // Example: record 14, field 13 gives "14.013-Value". A null field, or record and field
            // both 0, gives just the description.
            if (field == null)
                return description;
            if ((field.RecordType == 0) && (field.FieldNumber == 0))
            {
                return String.Format("{0}", description);
            }
            return String.Format("{0}.{1:000}-{2}", field.RecordType, field.FieldNumber, description);
        }

        private static string TestNameFormat(ICollection<Field> fieldList, string description)
        {
            if (fieldList.Count == 0)
            {
                return String.Format("{0}", description);
            }
            StringBuilder sb = new StringBuilder(String.Empty);
            // Null fields and fields numbered 0.000 are left out. Example: 10.013 and 10.014 give
            // "10.013-10.014-Value".
            foreach (Field field in fieldList.Where(fld => (fld != null) && ((fld.RecordType != 0) || (fld.FieldNumber != 0))))
            {
                sb.Append(String.Format("{0}.{1:000}-", field.RecordType, field.FieldNumber));
            }
            sb.Append(description);
            return sb.ToString();
        }

        private static Result FldNotNullOrEmpty(IField fld, eLevel level, string testName)
        {
            if (!FldNotNullOrEmpty(fld))
            {
                string message = String.Format("Cannot Test Value (Empty)");
                return new Result(level, testName, eResult.Error, message);
            }
            // Pass carries an empty message. Callers only look at Results.
            return new Result(level, testName, eResult.Ok, String.Empty);
        }

        public static bool FldNotNullOrEmpty(IField fld)
        {
            // True only for a non-null field that has data.
            return ((fld != null) && !ByteUtilities.IsNullOrEmpty(fld.GetData()));
        }

        /// <summary>
        /// The field must not be null. This counts present subfields, not the list size.
        /// </summary>
        private static bool FldHasSubFields(IField field)
        {
            return (field.CountSubFieldsPresent() != 0);
        }
    }

}
