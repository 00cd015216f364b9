/*
 * Validates the accreditation value of a Type 18 record: a comma-separated list of up to six
 * entries, each a number followed by scope letters. The parameterless constructor serves XML
 * serialization. The copying constructor attaches the description object that ValueDescriptions
 * also returns, as a fresh instance, on each read. Test runs the base checks and then appends one
 * Result, built by TestStringValue from GetValueString(false). TestStringValue stops at the first
 * structural problem with a Skip result and reports Fail only for a repeated number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems
{
    ///<summary>
    /// Class InfoItem_18_003_ACC_An2011
    /// 
    /// Accreditation Value and Scope (Version 2011)
    ///</summary>
    [XmlInclude(typeof(Info_18_003_ACC_2011))]
    public class InfoItem_18_003_ACC_An2011 : InformationItem
    {
        public InfoItem_18_003_ACC_An2011()
        {
        }

        public InfoItem_18_003_ACC_An2011(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_003_ACC_2011())
        {
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            // A new description instance is created on every read, so two reads never return the
            // same object.
            get { return new Info_18_003_ACC_2011(); }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(TestStringValue(TestNameFormat("Value", null), GetValueString(false)));
        }

        public Result TestStringValue(string testName, string fldVal)
        {
            List<char> accScopesAllowed = new List<char>() { 'N', 'M', 'D', 'O', };
            // Every outcome, Pass included, carries this rule text, and later steps only append
            // the specific problem. Placeholder {1} is the limit 6 and {2} is the scope letters as
            // a CSV list.
            StringBuilder returnStr =
                new StringBuilder(string.Format("{0} value must be an accreditation value of 1 to 6 followed by one or more accreditation scope values {2} (non-repeating). Alternatively, 0 is entered for no accreditation and 255 for unknown accreditation. A maximum of {1} values of this form are allowed, and must be separated by a comma. ",
                                                ValueDescriptions.TestTitle(), 6, CsvFormat.GetCsvFromList(accScopesAllowed, true)));

            int valueCount;
            // Split always yields at least one element, so an empty value counts as one entry and
            // is left to the format check below. For "3N,5MD", valueCount is 2.
            string[] accValues = fldVal.Split(',');
            valueCount = accValues.Length;

            if (valueCount > 6)
            {
                returnStr.Append(string.Format("There are {0} comma-separated values present, with a maximum of {1} allowed.", valueCount, 6));
                return new Result(eLevel.Mandatory, testName, eResult.Skip, returnStr.ToString());
            }

            RegExTests tests = new RegExTests();
            List<string> labNums = new List<string>();

            foreach (string accValue in accValues)
            {
                // The pattern test comes first, and an entry that fails it ends the test with
                // Skip, so the later checks see only entries it accepted.
                if (!tests.Type18_003_ACC_Value(accValue))
                {
                    returnStr.Append(string.Format("Value {0} is not of the correct format.", accValue));
                    return new Result(eLevel.Mandatory, testName, eResult.Skip, returnStr.ToString());
                }

                foreach (char scopeCode in accScopesAllowed)
                {
                    int numTimes;
                    // Each allowed letter is counted separately: in "3NMN" the letter N appears
                    // twice, so the test stops with Skip.
                    if ((numTimes = accValue.Count(c => c == scopeCode)) > 1)
                    {
                        returnStr.Append(string.Format("Value {0} contains {1} instances of the scope value {2}, but no repetitions are allowed.",
                                                       accValue, numTimes, scopeCode));
                        return new Result(eLevel.Mandatory, testName, eResult.Skip, returnStr.ToString());
                    }
                }

                // Single-entry values skip this block, so a lone 0 or 255 is not rejected here,
                // and labNums stays empty, making the duplicate check below find nothing.
                if (valueCount > 1)
                {
                    // Keeps only the digit characters, so "3MD" gives "3" and "255" stays "255".
                    string labNum = new string(accValue.Where(char.IsDigit).ToArray()); //extract the laboratory number

                    labNums.Add(labNum);

                    if (labNum == "255" || labNum == "0")
                    {
                        returnStr.Append(string.Format("If value {0} is present, it must occur alone. However, there are {1} values present.",
                                                       labNum, valueCount));
                        return new Result(eLevel.Mandatory, testName, eResult.Skip, returnStr.ToString());
                    }
                }
            }

            // Groups the extracted numbers and keeps those seen more than once. For "3N,3D", key
            // "3" is reported with Fail, since all scopes for one number belong in a single entry.
            List<IGrouping<string, string>> duplicateAccNumbers = labNums.GroupBy(num => num).Where(group => group.Count() > 1).ToList();
            if (duplicateAccNumbers.Any())
            {
                string dupNumStr = CsvFormat.GetCsvFromList(duplicateAccNumbers.Select(r => r.Key).ToList(), true);
                returnStr.Append(string.Format("The following lab accreditation numbers were duplicated: {0}. Each number should only be listed one time, with all scope codes appended.", dupNumStr));
                return new Result(eLevel.Mandatory, testName, eResult.Fail, returnStr.ToString());
            }
            else
                return new Result(eLevel.Mandatory, testName, eResult.Pass, returnStr.ToString());
        }
    }
}
