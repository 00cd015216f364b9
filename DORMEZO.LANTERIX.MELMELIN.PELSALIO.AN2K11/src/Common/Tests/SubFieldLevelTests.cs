using System;
using System.Collections.Generic;
using System.Globalization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests
{
    /// <summary>
    /// Tests Associated With the Entirety Of ISubField Objects
    /// </summary>
    public static class SubFieldLevelTests
    {
        #region Field Occurrence Tests

        #region SubFieldLevel

        #region Single Field Primitive Count Test for All Information Items

        /// <summary>
        /// Test for the Number of InformationItems of An ISubField Object, Where All Must
        /// Be Specified
        /// </summary>
        /// <param name="subfield">The ISubField Object To Test</param>
        /// <param name="numMandatory">The Number (Count) of Mandatory InformationItems</param>
        /// <returns></returns>
        public static Result InfoItemCountAllMandatory(SubField subfield, uint numMandatory)
        {
            // A null subfield gets the bare name "InfoItemCount" and is still passed on.
            // GenericTests decides the result for it.
            string name = subfield == null
                              ? "InfoItemCount"
                              : TestNameFormat(subfield.ParentRecordType, subfield.ParentFieldNumber,
                                               "InfoItemCount");
            return GenericTests.InfoItemCountAllMandatory(subfield, numMandatory, name);
        }

        /// <summary>
        /// Test for the Number of InformationItems of An ISubField Object, Where All Are Optional
        /// </summary>
        /// <param name="subfield">The ISubField Object To Test</param>
        /// <param name="numOptional">The Number (Count) of Optional InformationItems</param>
        /// <returns></returns>
        public static Result InfoItemCountAllOptional(SubField subfield, uint numOptional)
        {
            // The name is built the same way as in InfoItemCountAllMandatory.
            string name = subfield == null
                              ? "InfoItemCount"
                              : TestNameFormat(subfield.ParentRecordType, subfield.ParentFieldNumber,
                                               "InfoItemCount");
            return GenericTests.InfoItemCountAllOptional(subfield, numOptional, name);
        }

        /// <summary>
        /// Test for the Number of InformationItems of An ISubField Object, Where Some Are
        /// Mandatory And Optional (But Positions of Optionals If Present Are Known)
        /// </summary>
        /// <param name="subfield">The ISubField Object To Test</param>
        /// <param name="totInfoItems">Total Number of InformationItems</param>
        /// <param name="optionalIdxs">Zero-Based Index Location Of Optional InformationItems</param>
        public static Result InfoItemCountMandatoryAndOptional(
            SubField subfield, uint totInfoItems, List<uint> optionalIdxs)
        {
            // optionalIdxs holds zero-based positions. For example, {2} with a total of 3 means
            // items 0 and 1 are required.
            string name = subfield == null
                              ? "InfoItemCount"
                              : TestNameFormat(subfield.ParentRecordType, subfield.ParentFieldNumber,
                                               "InfoItemCount");
            return GenericTests.InfoItemCountMandatoryAndOptional(subfield, totInfoItems, name, optionalIdxs);
        }

        #endregion

        #region All Subfields Primitive Count

        /// <summary>
        /// Test for the Number of InformationItems of An ISubField Object, Where All Must
        /// Be Specified
        /// </summary>
        /// <param name="field">IField Object, Whose SubFields Are Tested</param>
        /// <param name="numMandatory">The Number (Count) of Mandatory InformationItems</param>
        /// <returns></returns>
        public static void InfoItemCountMandatoryAllSubfields(
            Field field, uint numMandatory)
        {
            // Each subfield's result goes into that subfield's own Results, never the field's. A
            // field with no subfields gets no result, and a null field throws.
            foreach (SubField subField in field.SubFields)
                subField.Results.Add(InfoItemCountAllMandatory(subField, numMandatory));
        }

        /// <summary>
        /// Test for the Number of InformationItems of An ISubField Object, Where All Are Optional
        /// </summary>
        /// <param name="field">IField Object, Whose SubFields Are Tested</param>
        /// <param name="numOptional">The Number (Count) of Optional InformationItems</param>
        /// <returns></returns>
        public static void InfoItemCountOptionalAllSubfields(
            Field field, uint numOptional)
        {
            // The results are stored per subfield, as in InfoItemCountMandatoryAllSubfields.
            foreach (SubField subField in field.SubFields)
                subField.Results.Add(InfoItemCountAllOptional(subField, numOptional));
        }

        /// <summary>
        /// Test for the Number of InformationItems of An ISubField Object, Where Some Are
        /// Mandatory And Optional (But Positions of Optionals If Present Are Known)
        /// </summary>
        /// <param name="field">IField Object, Whose SubFields Are Tested</param>
        /// <param name="totInfoItems">Total Number of InformationItems</param>
        /// <param name="optionalIdxs">Zero-Based Index Location Of Optional InformationItems</param>
        public static void InfoItemCountMandatoryAndOptionalAllSubfields(
            Field field, uint totInfoItems, List<uint> optionalIdxs)
        {
            // The same optionalIdxs list is applied to every subfield.
            foreach (SubField subField in field.SubFields)
                subField.Results.Add(InfoItemCountMandatoryAndOptional(subField, totInfoItems, optionalIdxs));
        }

        #endregion

        #endregion

        #endregion

        #region Value Tests

        #region String-Based Lists

        /// <summary>
        /// Tests That the String, String.Trim() Result, or 0-Padded String is Within a List of Integers
        /// </summary>
        /// <param name="sf">Object To Test</param>
        /// <param name="sfNum">SubField Number</param>
        /// <param name="valid">List of Valid Results</param>
        /// <returns></returns>
        public static Result ValueMemberOf(SubField sf, uint sfNum, string[] valid)
        {
            // Record 10, field 30, subfield 2 gives the name "10.030-Subfield2-Value".
            string name = sf == null
                              ? "Value"
                              : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber,
                                                              sfNum, "Value");

            // A null subfield is reported as CantTest at subfield level before GenericTests is
            // reached.
            if (sf == null)
            {
                string message = string.Format("Cannot Test Value (Empty)");

                return new Result(eLevel.L1, name, eResult.Message, message);
            }

            InformationItem infItem =
                SubFieldUtilities.GetSingleInformationItem(sf);
            return GenericTests.ValueMemberOf(infItem, valid, name);
        }

        #endregion

        #region Primitive-Based Lists

        /// <summary>
        /// Tests That the Integer or 0-Padded Integer is Within a List of Integers
        /// </summary>
        /// <param name="sf">Object To Test</param>
        /// <param name="sfNum">SubField Number</param>
        /// <param name="valid">List of Valid Results</param>
        /// <returns></returns>
        public static Result ValueMemberOf(SubField sf, uint sfNum, uint[] valid)
        {
            string name = sf == null
                              ? "Value"
                              : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber,
                                                              sfNum, "Value");

            // A null subfield is reported as CantTest, as in the string overload.
            if (sf == null)
            {
                string message = string.Format("Cannot Test Value (Empty)");

                return new Result(eLevel.L1, name, eResult.Message, message);
            }

            InformationItem infItem =
                SubFieldUtilities.GetSingleInformationItem(sf);
            return GenericTests.ValueMemberOf(infItem, valid, name, false);
        }

        #endregion

        #region Table-Based Lists

        /// <summary>
        /// Tests That the String, String.Trim() Result, or 0-Padded String is Within a Table
        /// </summary>
        /// <param name="sf">Object To Test</param>
        /// <param name="sfNum">SubField Number</param>
        /// <param name="theTable">Table of Valid Values</param>
        /// <returns></returns>
        public static Result ValueMemberOfTable<T>(SubField sf, uint sfNum, Table<T> theTable)
        {
            string name = sf == null
                              ? "Value"
                              : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber,
                                                              sfNum, "Value");

            // A null subfield is reported as CantTest, as in the other ValueMemberOf overloads.
            if (sf == null)
            {
                string message = string.Format("Cannot Test Value (Empty)");

                return new Result(eLevel.L1, name, eResult.Message, message);
            }

            InformationItem infItem =
                SubFieldUtilities.GetSingleInformationItem(sf);
            return GenericTests.ValueMemberOfTable(theTable, infItem, name, false);
        }

        #endregion

        #region Opaque

        /// <summary>
        /// Test for Opaqueness
        /// IMPORTANT NOTE: This One Refuses To See If The Value is Between 127 and 160
        /// </summary>
        /// <param name="sf">ISubField Object Whose Value To Test</param>
        /// <param name="sfNum">SubField Number</param>
        /// <param name="message">String message that can be embedded in Result</param>
        /// <returns>Whether or Not The Value Was Opaque</returns>
        public static Result ValueOpaque(SubField sf, uint sfNum, string message = "")
        {
            string name = sf == null ? "Value" :
                TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, sfNum,
                                              "Value");
            // Only the first item is looked at. A null item, null data or empty data gives
            // CantTest.
            InformationItem infItem = SubFieldUtilities.GetInformationItemAt(sf, 0);
            byte[] data = infItem == null ? null : infItem.Data;

            if (ByteUtilities.IsNullOrEmpty(data))
            {
                string message_ = string.Format("Cannot Test Value (Empty)");
                return new Result(eLevel.L1, name, eResult.Message, message_);
            }

            // GenericTests.Opaque receives only the name and the message, not the data.
            return GenericTests.Opaque(name, message);
        }

        #endregion

        #endregion

        #region Character Tests

        #region Counts

        /// <summary>
        /// Test Whether The Character Count Falls Within the Specified Value
        /// IMPORTANT NOTE: This One Refuses To See If The Value is Between 127 and 160 if textBased = True
        /// </summary>
        /// <param name="sf">The ISubField Object To Test</param>
        /// <param name="sfNum">SubField Number</param>
        /// <param name="val">The Count To Which The Length of the Byte Array Will Be Compared</param>
        /// <param name="binary">Is Binary Data</param>
        public static Result CharCountEquals(SubField sf, uint sfNum, uint val, bool binary = false)
        {
            // The binary flag only changes the test name, to "ByteCount" instead of "CharCount".
            string charCnt = binary ? "ByteCount" : "CharCount";
            string name = sf == null
                              ? charCnt
                              : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber,
                                                              sfNum, charCnt);
            // Unlike the value tests, a null subfield is not turned into CantTest here; it is
            // passed to GenericTests with the bare name.
            InformationItem infItem =
                SubFieldUtilities.GetSingleInformationItem(sf);
            return GenericTests.CharCountEquals(infItem, val, name);
        }

        /// <summary>
        /// Test Whether The Character Count Falls Within the Specified Range
        /// </summary>
        /// <param name="sf">The ISubField Object To Test</param>
        /// <param name="sfNum">SubField Number</param>
        /// <param name="min">The Minimum Value To Match</param>
        /// <param name="max">The Maximum Value To Match</param>
        /// <param name="binary">Is Binary Data</param>
        public static Result CharCountRange(SubField sf, uint sfNum, uint min, uint max, bool binary = false)
        {
            string charCnt = binary ? "ByteCount" : "CharCount";
            string name = sf == null
                              ? charCnt
                              : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber,
                                                              sfNum, charCnt);
            // Null handling is the same as in CharCountEquals, with no CantTest shortcut.
            InformationItem infItem =
                SubFieldUtilities.GetSingleInformationItem(sf);
            return GenericTests.CharCountRange(infItem, min, max, name);
        }

        #endregion

        #region Character Type

        /// <summary>
        /// Checks The Data of An IInformationItem to Determine Its Character Type
        /// </summary>
        /// <param name="sf">ISubField Object To Test</param>
        /// <param name="sfNum">SubField Number</param>
        /// <param name="charType">Character Type Enum</param>
        /// <param name="special">List of Special Characters To Throw Out, Or Null If None</param>
        /// <returns>Result of Character Class Test</returns>
        public static Result CharType(SubField sf, uint sfNum,
                                      eCharType charType, byte[] special = null)
        {
            // A null special array and an empty one are treated alike. Either way, no special
            // characters are used in the description.
            bool spec = !ByteUtilities.IsNullOrEmpty(special);
            string typeDesc = GenericTests.GetCharTypeDescription(charType, spec);
            string name = sf == null ? typeDesc :
                TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, sfNum,
                                              typeDesc);

            InformationItem infItem = SubFieldUtilities.GetSingleInformationItem(sf);
            // Missing or empty data gives CantTest. Here the reason goes in the test name and the
            // message is empty, unlike the value tests, which put the reason in the message.
            if (infItem == null || ByteUtilities.IsNullOrEmpty(infItem.Data))
            {
                name = sf == null
                           ? "CharType: Cannot Test Character Type (Empty Data)"
                           : TestNameFormatRepeatingValues(sf.ParentRecordType, sf.ParentFieldNumber, sfNum,
                                                           "CharType: Cannot Test Character Type (Empty Data)");
                return new Result(eLevel.L1, name, eResult.Message, "");
            }

            return GenericTests.CharType(infItem, charType, name, special);
        }

        #endregion

        #region Reserved

        /// <summary>
        /// Performs Reserved Character Test On An ISubField Object
        /// </summary>
        /// <param name="sf">ISubField Object To Test</param>
        public static void CharTypeNotReserved(SubField sf)
        {
            // A null subfield or one with no items adds no result at all, not even CantTest.
            if (sf == null || sf.InformationItems.Count == 0) return;

            // With several items, each item is tested on its own. With exactly one, the subfield's
            // data is tested as a whole and the result goes into sf.Results.
            if (sf.InformationItems.Count > 1)
            {
                //... Usually Only For Numeric String Tests
                InformationItemLevelTests.CharTypeNotReservedAllInfoItems(
                    sf, "Reserved Character Types");
            }
            else
            {
                //... Generally, There Will Only Be One Information Itm
                byte[] indicators = SubFieldUtilities.GetData(sf);
                sf.Results.Add(
                    GenericTests.CharTypeNotReserved(indicators, "Reserved Character Types"));
            }
        }

        #endregion

        #endregion

        #region Common Utility Methods

        /// <summary>
        /// Formats the Test Name; Editing Left to User.
        /// </summary>
        /// <param name="recType">Record Type Number</param>
        /// <param name="fldNum">Field Number</param>
        /// <param name="description">Description For Which to Format</param>
        /// <returns>Formatted SubField-Level Test Name</returns>
        private static string TestNameFormat(uint recType, uint fldNum, string description)
        {
            // When record type and field number are both 0, only the description is returned.
            // Otherwise the field number is padded to 3 digits with invariant digits, so record 1,
            // field 10 gives "1.010-InfoItemCount". Numbers above 999 keep all their digits.
            return recType == 0 && fldNum == 0
                       ? string.Format("{0}", description)
                       : string.Format("{0}.{1}-{2}", recType,
                                       fldNum.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'),
                                       description);
        }

        /// <summary>
        /// Formats the Test Name for a SubField From A Repeating SubField; Editing Left to User.
        /// </summary>
        /// <param name="recType">Record Type Number</param>
        /// <param name="fldNum">Field Number</param>
        /// <param name="sfNum">SubField Number</param>
        /// <param name="description">Description For Which to Format</param>
        /// <returns>Formatted SubField-Level Test Name From A Repeating SubField</returns>
        private static string TestNameFormatRepeatingValues(uint recType, uint fldNum, uint sfNum,
                                                            string description)
        {
            // Record 21, field 16, subfield 3 with "Value" gives "21.016-Subfield3-Value". If
            // record and field are both 0, the subfield number is dropped too.
            return recType == 0 && fldNum == 0
                       ? string.Format("{0}", description)
                       : string.Format("{0}.{1}-Subfield{2}-{3}", recType,
                                       fldNum.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'),
                                       sfNum, description);
        }

        #endregion
    }
}
