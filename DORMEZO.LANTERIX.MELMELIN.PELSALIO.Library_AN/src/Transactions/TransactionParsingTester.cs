using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions
{
    /// <summary>
    /// Checks of how a traditional transaction parsed: data present, record count, reserved
    /// records, the Type-1 record and the agreement of field 1.003 with the records read.
    /// </summary>
    public class TransactionParsingTester
    {
        /// <summary>
        /// Most records a transaction may hold.
        /// </summary>
        public const int MaxRecordCount = 1000;

        private readonly TraditionalTransaction _transaction;

        public TransactionParsingTester(TraditionalTransaction transaction)
        {
            _transaction = transaction;
        }

        public Result HasData()
        {
            return _transaction.Data.IsNullOrEmpty()
                ? new Result(eLevel.Parse, _transaction.TestNameFormat("Data Present"), eResult.Critical, "There is no Data present.")
                : new Result(eLevel.Parse, _transaction.TestNameFormat("Data Present"), eResult.Ok, string.Empty);
        }

        public Result DataWasParsed()
        {
            return _transaction.Records == null || _transaction.Records.Count == 0
                ? new Result(eLevel.Parse, _transaction.TestNameFormat("Data Parsed"), eResult.Error, "No records were parsed from the data.")
                : new Result(eLevel.Parse, _transaction.TestNameFormat("Data Parsed"), eResult.Ok, string.Empty);
        }

        /// <summary>
        /// Ok if a record of the given type exists in the transaction; Error otherwise.
        /// </summary>
        public eResult RecordTypePresent(int recType)
        {
            return _transaction.Records != null && _transaction.Records.Any(rec => rec.RecordType == recType) ? eResult.Ok : eResult.Error;
        }

        public Result TestMaxRecordCount()
        {
            var count = _transaction.Records == null ? 0 : _transaction.Records.Count;
            return count > MaxRecordCount
                ? new Result(eLevel.L2, _transaction.TestNameFormat("Size"), eResult.Error, string.Format("{0} records exceed the maximum of {1}.", count, MaxRecordCount))
                : new Result(eLevel.L2, _transaction.TestNameFormat("Size"), eResult.Ok, string.Empty);
        }

        /// <summary>
        /// Reports the first record whose type the standard reserves.
        /// </summary>
        public Result TestNoReservedRecords()
        {
            var reserved = _transaction.Records == null ? null : _transaction.Records.FirstOrDefault(rec => rec is ReservedRecord);
            return reserved != null
                ? new Result(eLevel.L2, _transaction.TestNameFormat("Records Reserved"), eResult.Error, string.Format("Record Type {0} is reserved.", reserved.RecordType))
                : new Result(eLevel.L2, _transaction.TestNameFormat("Records Reserved"), eResult.Ok, string.Empty);
        }

        public Result TestType1First()
        {
            var first = _transaction.Records == null ? null : _transaction.Records.FirstOrDefault();
            return first == null || first.RecordType != 1
                ? new Result(eLevel.L2, _transaction.TestNameFormat("Type1 First"), eResult.Error, "The first record shall be the Type-1 record.")
                : new Result(eLevel.L2, _transaction.TestNameFormat("Type1 First"), eResult.Ok, string.Empty);
        }

        /// <summary>
        /// The Type-1 record shall hold 7-bit ASCII only; the result is added to the transaction.
        /// </summary>
        public void AddTestType1Ascii()
        {
            var rec1 = _transaction.GetAllRecordsOfType(1).FirstOrDefault();
            if (rec1 == null || rec1.Data.IsNullOrEmpty())
            {
                return;
            }

            _transaction.Results.Add(Ascii.All7Bit(rec1.Data)
                ? new Result(eLevel.L2, _transaction.TestNameFormat("Type1 Ascii"), eResult.Ok, string.Empty)
                : new Result(eLevel.L2, _transaction.TestNameFormat("Type1 Ascii"), eResult.Error, "The Type-1 record shall contain 7-bit ASCII characters only."));
        }

        public Result TestOnlyOneType1()
        {
            var count = _transaction.GetAllRecordsOfType(1).Count;
            return count != 1
                ? new Result(eLevel.L2, _transaction.TestNameFormat("Type1 Occur Once"), eResult.Error, string.Format("{0} Type-1 records are present; exactly one is required.", count))
                : new Result(eLevel.L2, _transaction.TestNameFormat("Type1 Occur Once"), eResult.Ok, string.Empty);
        }

        /// <summary>
        /// At least one record besides the Type-1 record is required.
        /// </summary>
        public Result TestAdditionalRecordPresent()
        {
            var present = _transaction.Records != null && _transaction.Records.Any(rec => rec.RecordType != 1);
            return present
                ? new Result(eLevel.L2, _transaction.TestNameFormat("Additional Record Present"), eResult.Ok, string.Empty)
                : new Result(eLevel.L2, _transaction.TestNameFormat("Additional Record Present"), eResult.Error, "No record other than the Type-1 record is present.");
        }

        /// <summary>
        /// The record types and IDCs listed in field 1.003 shall be those of the records present, in the same order.
        /// </summary>
        public Result TestTransactionContentMatchesRecords()
        {
            var listed = _transaction.TableOfContents == null || _transaction.TableOfContents.Contents == null
                ? new string[0]
                : _transaction.TableOfContents.Contents.Select(item => item.RecordType == 1 ? "1" : item.RecordType + " IDC " + item.IdcOrCrc).ToArray();
            var present = _transaction.Records == null ? new string[0] : _transaction.Records.Select(rec => rec.RecordType == 1 ? "1" : rec.RecordType + " IDC " + rec.Idc).ToArray();

            return listed.SequenceEqual(present)
                ? new Result(eLevel.L2, _transaction.TestNameFormat("Content Matches Records"), eResult.Ok, string.Empty)
                : new Result(eLevel.L2, _transaction.TestNameFormat("Content Matches Records"), eResult.Error,
                    string.Format("Record types and IDCs in field 1.003 ({0}) do not match the records present ({1}).", string.Join(", ", listed), string.Join(", ", present)));
        }
    }
}
