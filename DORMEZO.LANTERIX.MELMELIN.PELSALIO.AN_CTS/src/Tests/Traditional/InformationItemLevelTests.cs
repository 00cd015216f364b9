using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    /// <summary>
    /// Per-item checks. Each one builds a test name from the parent record and field, then either
    /// returns a Result or appends Results to the items themselves.
    /// </summary>
    public class InformationItemLevelTests
    {
        /// <summary>
        /// Returns a Result indicating whether the character count for the information item
        /// infoItem is equal to the parameter val. 
        /// </summary>
        /// <returns>True, if the character count is equal to val, false otherwise</returns>                                  
        /// <param name="infoItem">The Information Item of interest</param>
        /// <param name="val">The value for which to measure the character count</param>
        public Result CharCountEquals(InformationItem infoItem, uint val)
        {
            var testName = TestNameFormat(infoItem, "CharCount");
            return GenericTester.CharCountEquals(infoItem, val, testName);
        }

        /// <summary>
        /// Returns a Result indicating whether the character count for the Information Item
        /// infoItem is at least the parameter val. 
        /// </summary>
        /// <returns>True, if the character count is at least val, false otherwise</returns>                                  
        /// <param name="infoItem">The Information Item of interest</param>
        /// <param name="val">The value for which to measure the character count</param>
        public Result CharCountGreaterThanEqual(InformationItem infoItem, uint val)
        {
            var testName = TestNameFormat(infoItem, "CharCount");
            return GenericTester.CharCountGreaterThanEqual(infoItem, val, testName);
        }

        /// <summary>
        /// Returns a Result indicating whether the character count for the Information Item
        /// infoItem is within the range of min to max, inclusively.
        /// </summary>
        /// <returns>True, if the character count is within the range of min to max, inclusively, false otherwise</returns>                                  
        /// <param name="infoItem">The Information Item of interest</param>
        /// <param name="min">The minimum value for which to measure the character count</param>
        /// <param name="max">The maximum value for which to measure the character count</param>
        public Result CharCountRange(IInformationItem infoItem, uint min, uint max)
        {
            var testName = TestNameFormat(infoItem, "CharCount");
            return GenericTester.CharCountRange(infoItem, min, max, testName);
        }

        /// <summary>
        /// Returns the result whether or not the precedent Information Item's Data is only comprised 
        /// of the indicated character type(s).
        /// </summary>
        /// <param name="ii">The Information Item of interest.</param>
        /// <param name="charType">The allowed Character Type(s).</param>
        /// <param name="special">Additional allowed special characters.</param>
        /// <returns>True if the Information Item's Data are character(s) consisting of the indicated Character Type, False otherwise.</returns>
        public Result CharType(InformationItem ii, eCharType charType, byte[] special = null)
        {
            var testName = TestNameFormat(ii, "CharType");
            // An absent item or empty data cannot be classified by character type. It is reported
            // as an ERROR at CASE level instead of reaching the generic tester.
            if (ii == null || ii.Data.IsNullOrEmpty())
            {
                testName = TestNameFormat(ii, "CharType: Cannot Test Character Type (Empty Data)");
                return new Result(eLevel.L1, testName, eResult.Error, "");
            }

            return GenericTester.CharType(ii, charType, testName, special);
        }

        /// <summary>
        /// Returns the result whether or not the Information Item's Data is free of reserved characters.
        /// </summary>
        /// <param name="infoItem">The Information Item of interest.</param>
        /// <returns>The result of the reserved character test.</returns>
        public Result CharTypeNotReserved(IInformationItem infoItem)
        {
            if (infoItem == null)
            {
                // Unlike CharType, a missing item throws rather than producing an ERROR Result.
                // Callers must filter out null items first.
                throw new System.InvalidOperationException("CharTypeReserved: Information Item does not exist.");
            }

            return GenericTester.CharTypeNotReserved(infoItem.Data, "Reserved Character Types");
        }

        public List<InformationItem> CharTypeNotReservedAllInfoItems(SubField sf, string testName = "Reserved Character Types")
        {
            // Keeps the items whose reserved-character result is anything other than
            // PELSALIO_ASSERTION. The Cast throws during ToList if any item is not the tagged
            // InformationItem type.
            return sf.InformationItems.Where(s => CharTypeNotReserved(s).Results != eResult.Ok).Cast<InformationItem>().ToList();
        }

        #region Format Test Names
        public void CoConditional(List<InformationItem> infoItemList)
        {
            var testName = TestNameFormat(infoItemList, "Conditional");

            // With no items there is nothing to relate, so no Results are added.
            if (infoItemList == null || !infoItemList.ToList().Any())
            {
                return;
            }

            // All items absent or empty is allowed: the group is simply not used, and no Results
            // are added.
            if (infoItemList.ToList().All(SubFieldUtilities.InformationItemIsNullOrEmpty))
            {
                return;
            }

            // All items present gives every item an assertion. Any mix of present and empty puts
            // an ERROR on every non-null item, including the present ones.
            if (infoItemList.ToList().All(x => !SubFieldUtilities.InformationItemIsNullOrEmpty(x)))
            {
                foreach (var info in infoItemList.ToList())
                {
                    info.Results.Add(new Result(eLevel.L1, testName, eResult.Ok, ""));
                }
            }
            else
            {
                foreach (var info in infoItemList.ToList())
                {
                    info?.Results.Add(new Result(eLevel.L1, testName, eResult.Error, ""));
                }
            }
        }

        public void ConditionalByFirst(List<InformationItem> infoItemList)
        {
            var testName = TestNameFormat(infoItemList, "Conditional");

            if (infoItemList == null || infoItemList.Count == 0)
            {
                return;
            }

            // Only the first item decides. If it is empty, the others may be present or empty
            // without any Result being recorded.
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(infoItemList[0]))
            {
                return;
            }

            if (infoItemList.ToList().All(x => !SubFieldUtilities.InformationItemIsNullOrEmpty(x)))
            {
                foreach (var info in infoItemList.ToList())
                {
                    info.Results.Add(new Result(eLevel.L1, testName, eResult.Ok, ""));
                }
            }
            else
            {
                // The first item is present but some others are empty. The first gets an ERROR,
                // and each later item gets ERROR if empty or an assertion if present.
                var infoItem = infoItemList[0];
                infoItem.Results.Add(new Result(eLevel.L1, testName, eResult.Error, ""));

                for (var i = 1; i < infoItemList.Count; i++)
                {
                    infoItemList[i]?.Results.Add(infoItemList[i].Data.IsNullOrEmpty()
                        ? new Result(eLevel.L1, testName, eResult.Error, "")
                        : new Result(eLevel.L1, testName, eResult.Ok, ""));
                }
            }
        }

        /// <summary>
        /// Formats the test name based on information about the parent Field and Subfield
        /// </summary>
        public string TestNameFormat(IInformationItem infoItem, string description)
        {
            // A record type and field number that are both zero mean the item has no parent, so
            // the name is just the description.
            if (infoItem == null || (infoItem.ParentRecordType == 0 && infoItem.ParentFieldNumber == 0))
            {
                return $"{description}";
            }

            // The generic mnemonic "Information Item" is left out of the name. For example, record
            // 2, field 5, mnemonic "ABC" and "CharCount" give "2.005-ABC-CharCount".
            return infoItem.Mnemonic == "Information Item"
                ? $"{infoItem.ParentRecordType}.{infoItem.ParentFieldNumber:000}-{description}"
                : $"{infoItem.ParentRecordType}.{infoItem.ParentFieldNumber:000}-{infoItem.Mnemonic}-{description}";
        }

        public Result ValueIsValidLocalDate(InformationItem item)
        {
            var testName = TestNameFormat(item, "Value");
            return GenericTester.ValueIsValidLocalDate(item, testName);
        }

        public Result ValueIsValidUTC(InformationItem item)
        {
            var testName = TestNameFormat(item, "Value");
            return GenericTester.ValueIsValidUTC(item, testName);
        }

        public void xx998ConditionalDMS(List<InformationItem> iiList)
        {
            var testName = TestNameFormat(iiList, "Conditional");

            // The check needs exactly three non-null items: degrees, minutes and seconds.
            // Otherwise it records nothing.
            if (iiList.ToList().Any(x => x == null) || iiList.Count != 3)
            {
                return;
            }

            // check for DD?., MM?., and SS?. when format is decimal
            var deg = iiList[0];
            var min = iiList[1];
            var sec = iiList[2];

            // Decimal degrees already carry the fraction, so minutes and seconds must both be
            // empty. If degrees are empty or whole, the minutes are checked instead.
            if (!deg.Data.IsNullOrEmpty() && IsDecimal(deg))
            {
                var minTest = min.Data.IsNullOrEmpty() ? eResult.Ok : eResult.Error;
                var secTest = sec.Data.IsNullOrEmpty() ? eResult.Ok : eResult.Error;

                min.Results.Add(new Result(eLevel.L1, testName, minTest, @"Degrees Are Decimal, So Minutes Not Present"));
                sec.Results.Add(new Result(eLevel.L1, testName, secTest, @"Degrees Are Decimal, So Seconds Not Present"));
            }
            else if (!min.Data.IsNullOrEmpty() && IsDecimal(min))
            {
                var secTest = sec.Data.IsNullOrEmpty() ? eResult.Ok : eResult.Error;
                sec.Results.Add(new Result(eLevel.L1, testName, secTest, @"Minutes Are Decimal, So Seconds Not Present"));
            }

            return;
        }

        protected bool IsDecimal(IInformationItem ii)
        {
            // returns true if the raw value contains a decimal point and reads as a number.
            double testValue;
            // Both conditions must hold. For example, "45.5" is decimal, "45" is not because it
            // has no point, and a value with a point that does not parse as a double is not
            // decimal either.
            return ii.RawBytes.Contains((byte)'.') && ii.GetValueDouble(out testValue);
        }

        /// <summary>
        /// Formats the test name based on information about the parent Field and Subfield
        /// </summary>
        protected string TestNameFormat(List<InformationItem> infoItemList, string description)
        {
            if (infoItemList == null || infoItemList.Count == 0)
            {
                return $"{description}";
            }

            if (infoItemList.ToList().All(ii => ii == null))
            {
                return $"{description}";
            }

            // Record and field come from the first non-null item. The mnemonics of every non-null
            // item follow in list order, skipping "Information Item". For example, mnemonics DD
            // and MM in record 17, field 7 give "17.007-DD-MM-Conditional".
            var mostLeft = infoItemList.First(ii => ii != null);
            var sb = new StringBuilder();

            sb.Append($"{mostLeft.ParentRecordType}.{mostLeft.ParentFieldNumber:000}-");
            foreach (var info in infoItemList.ToList())
            {
                if (info == null)
                {
                    continue;
                }

                sb.Append(info.Mnemonic == "Information Item"
                    ? string.Empty
                    : $"{info.Mnemonic}-");
            }

            sb.Append(description);
            return sb.ToString();
        }
        #endregion
    }
}
