/*
 * Validates the values of several Type-18 information items under their 2011 rules. Each class
 * derives from InformationItem, hands a matching 2011 value description to the base constructor,
 * and overrides Test to run the base checks first and then append one more Result to Results. The
 * accreditation item parses comma-separated entries and stops at the first broken rule. The two
 * date items pass themselves to ValueContainerTester.TestValidLocalDate. The three allele items
 * match the value against one shared regex. The last item checks every character of the value
 * against a 2011 lookup table.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems
{
    /// <summary>
    /// XmlInclude tells XmlSerializer that the description type may appear where a base-typed value
    /// is declared, so serialization of this item can handle it.
    /// </summary>
    [XmlInclude(typeof(Info_18_003_ACC_2011))]
    public class InfoItem_18_003_ACC_An2011 : InformationItem
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object during
        /// deserialization.
        /// </summary>
        public InfoItem_18_003_ACC_An2011()
        {
        }

        /// <summary>
        /// Wraps an existing item and pairs it with the 2011 accreditation description, passing
        /// both to the base class.
        /// </summary>
        public InfoItem_18_003_ACC_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_003_ACC_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Every read builds a new description object, so two reads never return the same
            // instance.
            get { return new Info_18_003_ACC_2011(); }
        }

        public override void Test()
        {
            base.Test();
            // The test is named from "Value" with no qualifier, and the value string comes from
            // GetValueString.
            Results.Add(TestStringValue(TestNameFormat("Value", null), GetValueString()));
        }

        /// <summary>
        /// Checks run in a fixed order: entry count, then per entry the regex format, repeated
        /// scope letters, and lone 0/255, then repeated accreditation numbers across entries. The
        /// first failure returns an Error whose message is the rule text plus one specific reason.
        /// </summary>
        public Result TestStringValue(string testName, string fldVal)
        {
            // Upper limit on the number of comma-separated entries, and also the {1} argument of
            // the rule text.
            const uint maxAccredTotal = 6;

            //List for which values are valid scopes for 2011 testing. These are from 3.2.1 Lab Scope Letter Scheme.
            List<char> acceptableCodes = new List<char> { 'N', 'M', 'D', 'O' };
            // In the format string, {2} (the scope letter list) appears in the text before {1}
            // (the maximum count).
            StringBuilder errorMsg = new StringBuilder(string.Format("{0} value must be an accreditation value of 1 to 6 followed by one or more accreditation scope values {2} (non-repeating). " +
            "Alternatively, 0 is entered for no accreditation and 255 for unknown accreditation. A maximum of {1} values of this form are allowed, and must be separated by a comma. ",
            ValueDescriptions.TestTitle(), maxAccredTotal, CsvFormat.GetCsvFromList(acceptableCodes, true)));

            //Check the input for correct number of elements.
            string[] inputString = fldVal.Split(',');
            // Split always returns at least one element, so an empty value counts as one entry and
            // is left to the regex check. "1N,2MD" gives 2 entries.
            int numLabCodeValues = inputString.Length;
            // "1N,2N,3N,4N,5N,6N,1M" has 7 entries, and 7 > 6 fails here before any entry is
            // examined.
            if (numLabCodeValues > maxAccredTotal) 
            {
                errorMsg.Append($"There are {numLabCodeValues} comma-separated values present, with a maximum of {maxAccredTotal} allowed.");
                return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());
            }

            //Check that all values conform to the desired format. 
            RegExDataFormatTests regex = new RegExDataFormatTests();
            // Holds the digit part of each entry, but only fills when more than one entry exists.
            // A single entry therefore can never count as a duplicate.
            List<string> accrNums = new List<string>();

            foreach (string x in inputString.ToList())
            {
                //Make sure basic format is correct before spliting tests on components.
                if (!regex.Type18_003_ACC_Value(x))
                {
                    // Returns on the first badly formed entry, so later entries are not reported.
                    errorMsg.Append($"Value {x} is not of the correct format.");
                    return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());
                }

                //Check each letter in the sequence for duplicate scopes.
                foreach (char accr in acceptableCodes.ToList())
                {
                    // Only the four listed letters are counted. "1NMN" has two N's and fails. Any
                    // other character depends entirely on the regex check above.
                    if (x.Count(c => c == accr) > 1)
                    {
                        errorMsg.Append($"Value {x} contains {x.Count(c => c == accr)} instances of the scope value {accr}, but no repetitions are allowed.");
                        return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());
                    }
                }

                //Check what the repeated values are if more than one value is present.
                if (numLabCodeValues > 1)
                {
                    // Keeps only the digits of the entry, so "3MD" becomes "3" and the scope
                    // letters drop out.
                    string justNum = new string(x.Where(char.IsDigit).ToArray());
                    accrNums.Add(justNum);
                    // The lone-value rule is only checked when there are several entries. "0" on
                    // its own passes, while "0,1N" fails on its first entry.
                    if (justNum == "255" || justNum == "0")
                    {
                        // The count in this message is the total number of entries, not the number
                        // of 0/255 values.
                        errorMsg.Append($"If value {justNum} is present, it must occur alone. However, there are {numLabCodeValues} values present.");
                        return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());
                    }
                }
            }

            //Check for duplicate lab codes, regardless of position.
            var dups = accrNums.GroupBy(num => num)
                .Where(group => group.Count() > 1)
                .ToList();
            if (dups.Any())
            {
                // Reports only the repeated numbers, each listed once, even if a number occurs
                // three or more times.
                string kList = CsvFormat.GetCsvFromList(dups.Select(r => r.Key).ToList(), true);
                errorMsg.Append($"The following lab accreditation numbers were duplicated: {kList}. Each number should only be listed one time, with all scope codes appended.");
                return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());
            }

            // A passing result still carries the rule text as its message.
            return new Result(eLevel.L1, testName, eResult.Ok, errorMsg.ToString());
        }
    }

    [XmlInclude(typeof(Info_18_006_DLC_2011))]
    public class InfoItem_18_006_DLC_An2011 : InformationItem
    {
        public InfoItem_18_006_DLC_An2011()
        {
        }

        public InfoItem_18_006_DLC_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_006_DLC_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_006_DLC_2011(); }
        }

        public override void Test()
        {
            base.Test();
            // The date rule is wrapped in TestDate, so a subclass can replace it without
            // overriding Test.
            Results.Add(TestDate());
        }

        /// <summary>
        /// Virtual, so a derived class can swap in a different date check.
        /// </summary>
        protected virtual Result TestDate()
        {
            // All date logic is in the shared tester, which receives the whole item rather than a
            // string.
            return ValueContainerTester.TestValidLocalDate(this);
        }
    }

    [XmlInclude(typeof(Info_18_006_DOB_2011))]
    public class InfoItem_18_006_DOB_An2011 : InformationItem
    {
        public InfoItem_18_006_DOB_An2011()
        {
        }

        public InfoItem_18_006_DOB_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_006_DOB_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_006_DOB_2011(); }
        }

        public override void Test()
        {
            base.Test();
            // The date rule is wrapped in TestDate, so a subclass can replace it without
            // overriding Test.
            Results.Add(TestDate());
        }

        protected virtual Result TestDate()
        {
            // All date logic is in the shared tester, which receives the whole item rather than a
            // string.
            return ValueContainerTester.TestValidLocalDate(this);
        }
    }

    [XmlInclude(typeof(Info_18_016_AL1_2011))]
    public class InfoItem_18_016_AL1_An2011 : InformationItem
    {
        public InfoItem_18_016_AL1_An2011()
        {
        }

        public InfoItem_18_016_AL1_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_016_AL1_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_016_AL1_2011(); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TestStringValue(TestNameFormat("Value", null), GetValueString()));
        }

        public Result TestStringValue(string testName, string fldVal)
        {
            // The rule text is kept in both outcomes; on failure the offending value is appended
            // to it.
            var errorMsg = new StringBuilder(string.Format("{0} value must be an integer or decimal value greater than 0, with no more than one digit to the right of the decimal. ",
                                                           ValueDescriptions.TestTitle()));

            RegExDataFormatTests regex = new RegExDataFormatTests();
            // The regex is the only check here; the greater-than-zero and one-decimal rules in the
            // message are enforced only as far as Type18_016_AlleleCallFormat enforces them.
            if (!regex.Type18_016_AlleleCallFormat(fldVal))
            {
                errorMsg.Append(string.Format("Value {0} is not of the correct format.", fldVal));
                return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());
            }

            return new Result(eLevel.L1, testName, eResult.Ok, errorMsg.ToString());
        }
    }

    [XmlInclude(typeof(Info_18_016_AL2_2011))]
    public class InfoItem_18_016_AL2_An2011 : InformationItem
    {
        public InfoItem_18_016_AL2_An2011()
        {
        }

        public InfoItem_18_016_AL2_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_016_AL2_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_016_AL2_2011(); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TestStringValue(TestNameFormat("Value", null), GetValueString()));
        }

        public Result TestStringValue(string testName, string fldVal)
        {
            // Uses the same message and regex as the first allele item, so changes to the allele
            // rule must be made in all three classes.
            var errorMsg = new StringBuilder(string.Format("{0} value must be an integer or decimal value greater than 0, with no more than one digit to the right of the decimal. ",
                                                           ValueDescriptions.TestTitle()));

            RegExDataFormatTests regex = new RegExDataFormatTests();
            // The regex alone decides the outcome; nothing is parsed numerically.
            if (!regex.Type18_016_AlleleCallFormat(fldVal))
            {
                errorMsg.Append(string.Format("Value {0} is not of the correct format.", fldVal));
                return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());
            }

            return new Result(eLevel.L1, testName, eResult.Ok, errorMsg.ToString());
        }
    }

    [XmlInclude(typeof(Info_18_016_AL3_2011))]
    public class InfoItem_18_016_AL3_An2011 : InformationItem
    {
        public InfoItem_18_016_AL3_An2011()
        {
        }

        public InfoItem_18_016_AL3_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_016_AL3_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_016_AL3_2011(); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TestStringValue(TestNameFormat("Value", null), GetValueString()));
        }

        public Result TestStringValue(string testName, string fldVal)
        {
            // Uses the same message and regex as the other two allele items, so changes to the
            // allele rule must be made in all three classes.
            var errorMsg = new StringBuilder(string.Format("{0} value must be an integer or decimal value greater than 0, with no more than one digit to the right of the decimal. ",
                                                           ValueDescriptions.TestTitle()));

            RegExDataFormatTests regex = new RegExDataFormatTests();
            // The regex alone decides the outcome; nothing is parsed numerically.
            if (!regex.Type18_016_AlleleCallFormat(fldVal))
            {
                errorMsg.Append(string.Format("Value {0} is not of the correct format.", fldVal));
                return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());
            }

            return new Result(eLevel.L1, testName, eResult.Ok, errorMsg.ToString());
        }
    }

    [XmlInclude(typeof(Info_18_017_MT1_2011))]
    public class InfoItem_18_017_MT1_An2011 : InformationItem
    {
        public InfoItem_18_017_MT1_An2011()
        {
        }

        public InfoItem_18_017_MT1_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_017_MT1_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_017_MT1_2011(); }
        }

        public override void Test()
        {
            base.Test();
            // Goes through the virtual AddTestStringValue, so a subclass can pick a different
            // table while keeping Test unchanged.
            AddTestStringValue(TestNameFormat("Value", null), GetValueString());
        }

        /// <summary>
        /// The table is a parameter, so the same character check works against any string table. It
        /// returns an Error at the first character the table rejects.
        /// </summary>
        public Result TestStringValue(string testName, string fldVal, Library_AN.Tables.Table<string> table)
        {
            // The message names the table through GetTableName, so the error says which set the
            // characters must belong to.
            var errorMsg = new StringBuilder(string.Format("{0} value must be a series of characters that are each a member of {1}. ",
                                                           ValueDescriptions.TestTitle(), table.GetTableName()));
            //Validate each character
            foreach (char x in fldVal.ToList())
            {
                // Each character is converted to a one-character invariant-culture string and
                // looked up on its own. Any lookup result other than Ok counts as invalid. An
                // empty value has no characters to check and passes as Ok.
                if (table.ValueInTable(x.ToString(CultureInfo.InvariantCulture), string.Empty, "", true).Results != eResult.Ok)
                {
                    // Only the first invalid character is reported, because the method returns
                    // right away.
                    errorMsg.Append(string.Format("Character value {0} is not valid.", x));
                    return new Result(eLevel.L1, testName, eResult.Error, errorMsg.ToString());

                }
            }
            return new Result(eLevel.L1, testName, eResult.Ok, errorMsg.ToString());
        }

        protected virtual void AddTestStringValue(string testName, string fldVal)
        {
            // This is where the 2011 table listing is chosen; the Result is added here, not in
            // Test.
            Results.Add(TestStringValue(testName, fldVal, AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableIupacDnaCodes));
        }
    }
}
