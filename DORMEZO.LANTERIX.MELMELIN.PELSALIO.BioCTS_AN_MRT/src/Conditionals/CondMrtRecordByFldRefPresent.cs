namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
    using System.Collections.Generic;
    using System.Linq;
    using MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
    using BioCTS_AN_MRT.Records;
    using BioCTS_AN_MRT.Transactions;
    using Library.Interfaces;

    /// <summary>
    /// Description: Confirms a record identified by a Field Reference is (or is not) present in an MRT transaction.
    ///  Created May 28, 2015 3:40 PM
    /// </summary>
    public class CondMrtRecordByFldRefPresent : IConditional
    {
        /// <summary>
        /// Message Entity.
        /// </summary>
        protected const string MessageEntity = "Record with FieldRef ({0}) is{1} present";

        /// <summary>
        /// Message Invalid Field Reference.
        /// </summary>
        protected const string MessageInvalidFieldRef = "Record with FieldRef ({0}) is not valid";

        /// <summary>
        /// Instance of MrtConditionalUtils class.
        /// </summary>
        protected MrtConditionalUtils CondUtils = new MrtConditionalUtils();

        /// <summary>
        /// List of IRecordMrt.
        /// </summary>
        protected readonly List<IRecordMrt> Found;

        /// <summary>
        /// The MRT tx to use.
        /// </summary>
        protected readonly ITransactionMrt MrtTx;

        /// <summary>
        /// Indicates if a valid field reference.
        /// </summary>
        protected readonly bool ValidFldRefFormat;

        /// <summary>
        /// The FldRefHandler to use.
        /// </summary>
        protected FieldRefDataHandler FldRefHandler;

        /// <summary>
        /// The field reference.
        /// </summary>
        protected string FieldRef;

        /// <summary>
        /// The negate test.
        /// </summary>
        protected bool NegateTest;

        /// <summary>
        /// The occurrences.
        /// </summary>
        protected uint Occur;

        /// <summary>
        /// Indicates if reporting occurrence.
        /// </summary>
        protected bool ReportOccurrence;

        /// <summary>
        /// Initializes a new instance of the <see cref="CondMrtRecordByFldRefPresent"/> class.
        /// </summary>
        /// <param name="mrtTx">
        /// The MRT tx.
        /// </param>
        /// <param name="fldRef">
        /// The field reference.
        /// </param>
        /// <param name="negateTest">
        /// The negate Test.
        /// </param>
        /// <param name="reportOccurrence">
        /// The report Occurrence.
        /// </param>
        public CondMrtRecordByFldRefPresent(ITransactionMrt mrtTx, string fldRef, bool negateTest = false, bool reportOccurrence = true)
        {
            this.FieldRef = fldRef;
            this.NegateTest = negateTest;
            this.MrtTx = mrtTx;
            this.ReportOccurrence = reportOccurrence;
            // PreparseData must run before IsRecord and ValueRecordType are read, since both are
            // read straight after it.
            this.FldRefHandler = new FieldRefDataHandler(fldRef);
            this.FldRefHandler.PreparseData();
            this.ValidFldRefFormat = this.FldRefHandler.IsRecord;

            // An invalid reference or a null transaction leaves Occur at 0 and Found null, so a
            // negated test passes in either case.
            if (!this.ValidFldRefFormat)
            {
                this.Occur = 0;
            }
            else if (mrtTx == null)
            {
                this.Occur = 0;
            }
            else
            {
                // Only the record type from the field reference is matched; all records of that
                // type are counted.
                this.Found = mrtTx.MrtRecordList.Where(r => r.RecordType == this.FldRefHandler.ValueRecordType).ToList();
                this.Occur = (uint)this.Found.Count();
            }
        }

        /// <summary>
        /// Gets ListResults.
        /// </summary>
        public List<string> ListResults
        {
            get
            {
                var ret = new List<string>();

                if (!this.ValidFldRefFormat)
                {
                    return new List<string> { string.Format(MessageInvalidFieldRef, this.FieldRef) };
                }

                // This message reports actual presence, from Occur, whereas PassDescription
                // reports the expected outcome, from NegateTest.
                var s = string.Format(MessageEntity, this.FieldRef, this.Occur == 0 ? " not" : string.Empty);
                ret.Add(s);

                if (this.ReportOccurrence)
                {
                    ret.Add(string.Format("Record Type-{0} count = {1}", this.FldRefHandler.ValueRecordType, this.Occur));
                }

                return ret;
            }
        }

        /// <summary>
        /// Gets PassDescription.
        /// </summary>
        public string PassDescription
        {
            get
            {
                return string.Format(MessageEntity, this.FieldRef, this.NegateTest ? " not" : string.Empty);
            }
        }

        /// <summary>
        /// Gets a value indicating whether Status.
        /// </summary>
        public bool Status
        {
            get
            {
                // Presence means at least one record of the type exists; with NegateTest set, the
                // test passes only when the count is zero.
                return this.NegateTest ? this.Occur == 0 : this.Occur != 0;
            }
        }
    }
}
