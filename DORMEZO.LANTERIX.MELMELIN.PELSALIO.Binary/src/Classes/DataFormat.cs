using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
    /// <summary>
    /// Base class of all Data Format blocks inside a PELSALIO Biometric Data Block (BDB), the data formatted binary data of a BDB.
    /// </summary>
    public abstract class DataFormat : IDataFormat, IByteRange
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataFormat" /> class.
        /// </summary>
        protected DataFormat()
        {
            // Both lists start empty so the aggregate and totals properties can enumerate them
            // before any parse without a null check on Representations or Results.
            Representations = new List<Representation>();
            Results = new List<Result>();
        }

        /// <summary>
        /// Gets or sets the biometric data type maximum.
        /// </summary>
        /// <value>The biometric data type maximum.</value>
        public int BiometricDataTypeMax { get; set; }

        /// <summary>
        /// Gets or sets the biometric data type minimum.
        /// </summary>
        /// <value>The biometric data type minimum.</value>
        public int BiometricDataTypeMin { get; set; }

        /// <summary>
        /// Gets or sets the biometric format owner.
        /// </summary>
        /// <value>The biometric format owner.</value>
        public byte[] BiometricFormatOwner { get; set; }

        /// <summary>
        /// Gets or sets the type of the biometric format.
        /// </summary>
        /// <value>The type of the biometric format.</value>
        public byte[] BiometricFormatType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DataFormat" /> is biometric quality override.
        /// </summary>
        /// <value><c>true</c> if biometric quality override; otherwise, <c>false</c>.</value>
        public bool BiometricQualityOverride { get; set; }

        /// <summary>
        /// Gets or sets the biometric quality override value.
        /// </summary>
        /// <value>The biometric quality override value.</value>
        public byte BiometricQualityOverrideValue { get; set; }

        /// <summary>
        /// Gets or sets the type of the biometric.
        /// </summary>
        /// <value>The type of the biometric.</value>
        public byte[] BiometricType { get; set; }

        /// <summary>
        /// Gets the BIR type.
        /// </summary>
        /// <value>The BIR type.</value>
        public virtual eBIRType BIRType { get { return eBIRType.None; } }

        /// <summary>
        /// Gets the length of the data.
        /// </summary>
        /// <value>The length of the data.</value>
        public int DataLength { get { return Data?.Length ?? 0; } }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the general header.
        /// </summary>
        /// <value>The general header.</value>
        public Header GeneralHeader { get; set; }

        /// <summary>
        /// Gets all failing fields.
        /// </summary>
        /// <value>All failing.</value>
        public List<Field> GetAllFailing { get { return GetAllFields.Where(fld => fld.OverallResult == eOverallResult.Fail).ToList(); } }

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <value>All fields.</value>
        public virtual List<Field> GetAllFields
        {
            get
            {
                // Header fields come first, then each representation's fields in list order, so
                // failures report in byte order when representations are stored in parse order.
                List<Field> f = new List<Field>();
                // GeneralHeader must be set before this is read; a null header throws here rather
                // than yielding an empty list.
                f.AddRange(GeneralHeader.Fields);
                foreach (Representation r in Representations)
                {
                    f.AddRange(r.GetAllFields);
                }
                return f;
            }
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <value>The length.</value>
        public virtual ulong Length { get { return Representations.Aggregate(GeneralHeader.Length, (current, rep) => current + rep.Length); } }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name { get { return "Biometric Data Block (BDB)"; } }

        /// <summary>
        /// Gets or sets the overall result.
        /// </summary>
        /// <value>The overall result.</value>
        public virtual eOverallResult OverallResult
        {
            get
            {
                // The block's own results, the header verdict and each representation verdict
                // carry equal weight in the roll-up; a missing header counts as NOT_EVALUATED
                // rather than being skipped.
                List<eOverallResult> f = new List<eOverallResult> { OverallResultThisOnly, GeneralHeader?.OverallResult ?? eOverallResult.None };
                if (Representations != null)
                {
                    f.AddRange(Representations.Select(rep => rep.OverallResult));
                }
                return ResultMapper.AggregateResults(f);
            }
            // The verdict is always derived from the children, so assignments are ignored and
            // exist only to satisfy the settable member.
            set { }
        }

        /// <summary>
        /// Gets the overall result this only.
        /// </summary>
        /// <value>The overall result this only.</value>
        public eOverallResult OverallResultThisOnly { get { return ResultMapper.MapToOverallResult(Results); } }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DataFormat" /> is parsed.
        /// </summary>
        /// <value><c>true</c> if parsed; otherwise, <c>false</c>.</value>
        public bool Parsed { get; set; }

        /// <summary>
        /// Gets or sets the representations.
        /// </summary>
        /// <value>The representations.</value>
        public List<Representation> Representations { get; set; }

        /// <summary>
        /// Gets or sets the results.
        /// </summary>
        /// <value>The results.</value>
        public List<Result> Results { get; set; }

        /// <summary>
        /// Gets or sets the start index.
        /// </summary>
        /// <value>The start index.</value>
        public ulong StartIdx { get; set; }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get
            {
                // Pluralises the unit unless the length is exactly one, so zero reads "0 bytes"
                // and one reads "1 byte".
                string end = Length != 1 ? "s" : string.Empty;
                return $"{Name} ({Length} byte{end} long)";
            }
        }

        /// <summary>
        /// Gets the total critical results.
        /// </summary>
        /// <value>The total critical results.</value>
        public virtual int TotalCriticalResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical) + GeneralHeader.TotalCriticalResults + Representations.Sum(rep => rep.TotalCriticalResults); } }

        /// <summary>
        /// Gets the total error results.
        /// </summary>
        /// <value>The total error results.</value>
        public virtual int TotalErrorResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Error) + GeneralHeader.TotalErrorResults + Representations.Sum(rep => rep.TotalErrorResults); } }

        /// <summary>
        /// Gets the total message results.
        /// </summary>
        /// <value>The total message results.</value>
        public virtual int TotalMessageResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Message) + GeneralHeader.TotalMessageResults + Representations.Sum(rep => rep.TotalMessageResults); } }

        /// <summary>
        /// Gets the total pass results.
        /// </summary>
        /// <value>The total pass results.</value>
        public virtual int TotalPassResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok) + GeneralHeader.TotalPassResults + Representations.Sum(rep => rep.TotalPassResults); } }

        /// <summary>
        /// Gets the total warning results.
        /// </summary>
        /// <value>The total warning results.</value>
        public virtual int TotalWarningResults { get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning) + GeneralHeader.TotalWarningResults + Representations.Sum(rep => rep.TotalWarningResults); } }

        /// <summary>
        /// Gets or sets the valid header.
        /// </summary>
        /// <value>The valid header.</value>
        public byte[] ValidHeader { get; set; }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        protected byte[] Data { get; set; }

        /// <summary>
        /// Automatically fixes the specified this object.
        /// </summary>
        public virtual void AutoFix()
        {
            // Header and representation fixes run before the record length is rewritten, because
            // those fixes can change field sizes and so the counted Length.
            GeneralHeader.AutoFix();
            foreach (Representation r in Representations)
            {
                r.AutoFix();
            }
            // Runs last so the stored record length matches the total after all other repairs.
            FixRecordLength();
        }

        /// <summary>
        /// Clears the results.
        /// </summary>
        public virtual void ClearResults()
        {
            // Header field results are cleared here one by one in addition to the header's own
            // list; representations clear their own subtree.
            Results.Clear();
            GeneralHeader.Results.Clear();
            foreach (Field fld in GeneralHeader.Fields)
            {
                fld.Results.Clear();
            }
            foreach (Representation r in Representations)
            {
                r.ClearResults();
            }
        }

        /// <summary>
        /// Reset this instance to its initial state.
        /// </summary>
        public abstract void Reset();

        /// <summary>
        /// Gets the template.
        /// </summary>
        public abstract void GetTemplate();

        /// <summary>
        /// Parses the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="index">The index.</param>
        public abstract ulong Parse(byte[] data, ulong index);

        /// <summary>
        /// Test this instance.
        /// </summary>
        public abstract void Test();

        /// <summary>
        /// Support that converts an object to an XML Document.
        /// </summary>
        /// <returns></returns>
        public abstract XDocument ToXDocument();

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Report order is block results, then header, then each representation, framed by
            // section breaks so the blocks can be told apart when several are printed together.
            sb.AppendLine();
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine("Start of BDB Section:");
            sb.AppendLine($"Overall Result of the entire BDB: {OverallResult}");
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine();
            sb.AppendLine(new ResultListFormatter().PrintResults(Results, false, "BDB Level Test"));
            sb.AppendLine();
            sb.AppendLine(GeneralHeader.ToString());
            foreach (Representation rep in Representations)
            {
                sb.AppendLine(rep.ToString());
            }

            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine("End of BDB Section");
            sb.AppendLine(StringMarkup.SectionBreak);
            return sb.ToString();
        }

        /// <summary>
        /// Fixes the length of the record.
        /// </summary>
        protected void FixRecordLength()
        {
            // A header without a record-length field is left untouched; there is nothing to
            // repair.
            IField record_len = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
            if (record_len == null) { return; }
            // The new value keeps the width of the existing field, so a 4-byte field stays 4 bytes
            // and the header's Length does not shift.
            int size = record_len.Data.Length;
            byte[] test = ByteUtilities.UintToByteArray(Length, size);
            // If the counted length cannot be encoded in the field's current width, the old value
            // is kept rather than resizing the field.
            if (test.Length != size) { return; }
            record_len.Data = test;
        }

        /// <summary>
        /// Tests the claimed length with the calculated length.
        /// </summary>
        /// <param name="testNumber">The test number.</param>
        /// <returns>`Result`</returns>
        protected Result RecordLength(string testNumber = null)
        {
            // Without raw bytes the comparison is meaningless, so a file-level error is returned
            // and no field result is recorded.
            if (Data == null || Data.Length == 0)
            {
                return new Result(eLevel.L2, "No Data", eResult.Error, "Data is null or empty.");
            }
            // Example: testNumber "7.1" gives "7.1: Specified Record Length vs. Counted Record
            // Length".
            string testName = testNumber != null ? testNumber + ": Specified Record Length vs. Counted Record Length" : "Specified Record Length vs. Counted Record Length";
            IField record_len = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
            if (record_len == null)
            {
                return new Result(eLevel.L1, testName, eResult.Error, "Record Length field not found in General Header.");
            }
            int size = record_len.Data.Length;
            // Both messages print the values in hex padded to the field width, so a 4-byte field
            // set to 100 against a counted 120 shows both numbers at the same width.
            Result failResult = new Result(eLevel.L1, testName, eResult.Error, "Record Length " + Hex.NiceHexString(record_len.LongValue, size) + " != Counted Length " + Hex.NiceHexString(Length, size));
            Result passResult = new Result(eLevel.L1, testName, eResult.Ok, "Record Length " + Hex.NiceHexString(record_len.LongValue, size) + " == Counted Length " + Hex.NiceHexString(Length, size));
            // The outcome is attached to the record-length field as well as returned, so it shows
            // under that field in reports and counts in the field totals.
            if (record_len.LongValue != Length)
            {
                record_len.Results.Add(failResult);
                return failResult;
            }
            record_len.Results.Add(passResult);
            return passResult;
        }
    }
}
