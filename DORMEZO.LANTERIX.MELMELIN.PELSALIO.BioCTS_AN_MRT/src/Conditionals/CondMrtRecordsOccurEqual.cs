/*
 * Counts the records in a transaction whose record type matches each of two field references, and
 * checks that the counts are equal, or unequal when the test is negated. The constructor parses
 * both references with FieldRefDataHandler and keeps going only if each one denotes a record. It
 * then filters MrtRecordList by each handler's ValueRecordType and stores the two counts.
 * ListResults reports the first invalid reference, or else the comparison and both counts. Status
 * is false whenever either reference is invalid, even under negation.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
    public class CondMrtRecordsOccurEqual : IConditional
    {
        protected const string MessageEntity = "Record with FieldRef ({0}) Occurrence is{1} equal to Record with FieldRef ({2}) Occurrence";
        protected const string MessageInvalidFieldRef = "Record with FieldRef ({0}) is not valid";
        protected MrtConditionalUtils CondUtils = new MrtConditionalUtils();
        protected string IfoFieldRef;
        protected bool IfoFieldRefValidFormat;
        protected List<IRecordMrt> IfoFound;
        protected uint IfoOccur;
        protected ITransactionMrt MrtTx;
        protected bool NegateTest;
        protected string PrimaryFieldRef;
        protected bool PrimaryFieldRefValidFormat;
        protected List<IRecordMrt> PrimaryFound;
        protected uint PrimaryOccur;
        protected FieldRefDataHandler PrimaryFldRefHandler;
        protected FieldRefDataHandler IfoFldRefHandler;

        public CondMrtRecordsOccurEqual(ITransactionMrt mrtTx, string primaryFldRef, string interFieldOccurFldRef, bool negateTest = false)
        {
            PrimaryFieldRef = primaryFldRef;
            IfoFieldRef = interFieldOccurFldRef;
            NegateTest = negateTest;
            MrtTx = mrtTx;

            // PreparseData is called before IsRecord is read here and before ValueRecordType is
            // read later.
            PrimaryFldRefHandler = new FieldRefDataHandler(primaryFldRef);
            PrimaryFldRefHandler.PreparseData();
            PrimaryFieldRefValidFormat = PrimaryFldRefHandler.IsRecord;

            IfoFldRefHandler = new FieldRefDataHandler(IfoFieldRef);
            IfoFldRefHandler.PreparseData();
            IfoFieldRefValidFormat = IfoFldRefHandler.IsRecord;

            // With no transaction both counts are zero, so Status is true for valid references
            // unless the test is negated.
            if (mrtTx == null)
            {
                PrimaryOccur = IfoOccur = 0;
                return;
            }

            // Despite its name, this flag is set when either reference is not a record reference.
            // Construction then stops with no search: the counts stay zero and PrimaryFound and
            // IfoFound stay null.
            var inputsAreValid = false;

            if (!PrimaryFieldRefValidFormat)
            {
                PrimaryOccur = 0;
                inputsAreValid = true;
            }
            if (!IfoFieldRefValidFormat)
            {
                IfoOccur = 0;
                inputsAreValid = true;
            }
            if (inputsAreValid)
                return;

            PrimaryFound = mrtTx.MrtRecordList
                .Where(r => r.RecordType == PrimaryFldRefHandler.ValueRecordType)
                .ToList();
            // Example: 3 records of the primary type and 3 of the other type give equal counts, so
            // Status is true unless the test is negated.
            PrimaryOccur = (uint)PrimaryFound.Count();
            
            IfoFound = mrtTx.MrtRecordList
                .Where(r => r.RecordType == IfoFldRefHandler.ValueRecordType)
                .ToList();
            IfoOccur = (uint) IfoFound.Count();
        }

        public List<string> ListResults
        {
            get
            {
                if (!PrimaryFieldRefValidFormat)
                {
                    return new List<string> { string.Format(MessageInvalidFieldRef, PrimaryFieldRef) };
                }
                if (!IfoFieldRefValidFormat)
                {
                    return new List<string> { string.Format(MessageInvalidFieldRef, IfoFieldRef) };
                }
                var results = new List<string>
                {
                    string.Format(
                        MessageEntity,
                        PrimaryFieldRef,
                        PrimaryOccur != IfoOccur ? " not" : string.Empty,
                        IfoFieldRef),
                    string.Format(
                        "Record Type-{0} count = {1}", 
                        PrimaryFldRefHandler.ValueRecordType, 
                        PrimaryOccur),
                    string.Format(
                        "Record Type-{0} count = {1}",
                        IfoFldRefHandler.ValueRecordType,
                        IfoOccur)
                };
                return results;
            }
        }

        public string PassDescription
        {
            get { return string.Format(MessageEntity, PrimaryFieldRef, NegateTest ? " not" : string.Empty, IfoFieldRef); }
        }

        public bool Status
        {
            get
            {
                // Invalid references always fail. This differs from a missing transaction, where
                // both counts are zero and compare equal.
                if (!PrimaryFieldRefValidFormat || !IfoFieldRefValidFormat)
                    return false;
                // Example: with PrimaryOccur 2 and IfoOccur 3, the plain test is false and the
                // negated test is true.
                return NegateTest ? PrimaryOccur != IfoOccur : PrimaryOccur == IfoOccur;
            }
        }
    }
}
