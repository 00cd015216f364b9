using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem
{
    /// <summary>
    /// Transaction-level tests of a NIEM (XML) transaction, shared by the editions; an edition's
    /// tester adds its own checks in Pretest after the base ones.
    /// </summary>
    public abstract class NiemTransactionTester
    {
        /// <summary>
        /// IDC of one record; listed for the serializer of the edition testers.
        /// </summary>
        public class IdcInfo
        {
        }

        protected NiemTransactionTester(NiemTransaction transaction, IRecordInfo recInfo)
        {
            Transaction = transaction;
            RecordInfo = recInfo;
        }

        public NiemTransaction Transaction { get; }

        protected IRecordInfo RecordInfo { get; }

        /// <summary>
        /// Tests run before the records are tested: the Type-1 content summary must name the
        /// records of the transaction and their IDCs.
        /// </summary>
        public virtual void Pretest()
        {
            Transaction.Results.AddRange(TestCntRecAndIdcMatchesRecords());
        }

        public abstract List<Result> TestCntRecAndIdcMatchesRecords();

        /// <summary>
        /// Editions whose Type-10 field 39 depends on another field override this.
        /// </summary>
        public virtual void AddTest10_039CondCodeDependent(string testName)
        {
        }

        /// <summary>
        /// IDC values of the records after the Type-1 record, in transaction order; records without
        /// an IDC are skipped.
        /// </summary>
        public List<uint> GetIdcValues()
        {
            return Transaction.GetRecords()
                .Where(rec => rec.RecordType != 1 && rec.Idc.HasValue)
                .Select(rec => rec.Idc.Value)
                .ToList();
        }

        /// <summary>
        /// The content record quantity of the Type-1 record (1.003 CRC) must equal the number of
        /// records in the transaction other than the Type-1 record.
        /// </summary>
        public Result Test1_003ContentRecordQuantityEqualsRecordCount(string testName)
        {
            Library_AN.Records.RecordElement type1 = Transaction.GetRecords().FirstOrDefault(rec => rec.RecordType == 1);
            ValueElement crc = type1?.GetElementsByNameAndType<ValueElement>(Type01_ContentRecordQuantity.Info, true).FirstOrDefault();
            int records = Transaction.GetRecords().Count(rec => rec.RecordType != 1);

            uint crcValue;
            if (crc == null || !crc.GetValueUint(out crcValue))
            {
                return new Result(eLevel.L2, testName, eResult.Error,
                    string.Format("Content Record Quantity Is Missing Or Not A Number; {0} Records Follow The Type-1 Record", records));
            }

            eResult res = crcValue == records ? eResult.Ok : eResult.Error;
            return new Result(eLevel.L2, testName, res,
                string.Format("Content Record Quantity ({0}) {1} The Number Of Records Other Than Type-1 ({2})",
                    crcValue, res == eResult.Ok ? "Equals" : "Does Not Equal", records));
        }
    }
}
