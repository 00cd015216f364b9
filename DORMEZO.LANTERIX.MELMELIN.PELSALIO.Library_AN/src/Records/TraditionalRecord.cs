/*
 * An abstract record keeps raw bytes and an ordered list of fields, and validates itself by adding
 * Result objects to its own list and to its fields' lists. Write builds the output by joining each
 * field's bytes in list order. Test first runs the record-level checks (each field's record type,
 * field 1 first, field 2 second except in Type-1) and then each field's own Test. Initialize sets
 * an identifier and, for record types 10 and up, builds an image from the trailing data field. The
 * totals, the overall result and the printed reports combine the record's own results with those
 * of every field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
    [XmlInclude(typeof(TraditionalField))]
    public abstract class TraditionalRecord : IRecord, ITestable, IReportStats
    {
        #region Variables/Constructors
        /// <summary>
        /// XmlSerializer treats a public bool named after a member plus "Specified" as the switch
        /// for writing that member. Starting at true means Fields is written unless a subclass or
        /// caller turns it off.
        /// </summary>
        [XmlIgnore]
        public virtual bool FieldsSpecified { get; set; } = true;
        private byte[] _data;
        private List<TraditionalField> _fields;
        private CharacterEncoding.eCharacterEncoding _encoding;
        private string _guid;
        private uint _recordType;
        private List<Result> _results;
        private eImageFormat _imageFormat;
        private ImageClass _formattedImage;
        private string _description;



        /// <summary>
        /// Both lists start empty rather than null, so the other constructors and the tests can
        /// call Add right away.
        /// </summary>
        protected TraditionalRecord()
        {
            Fields = new List<TraditionalField>();
            Results = new List<Result>();
        }

        protected TraditionalRecord(TraditionalField field)
            : this()
        {
            Fields.Add(field);
        }


        /// <summary>
        /// Data and RecordType are only stored here; nothing is parsed until the abstract Parse is
        /// called.
        /// </summary>
        protected TraditionalRecord(byte[] data, uint recType)
            : this()
        {
            Data = data;
            RecordType = recType;
        }
        #endregion Variables/Constructors
        #region Methods/Properties

        /// <summary>
        /// AutoFix calls this with the default true.
        /// </summary>
        public abstract void FixLength(bool addRecordLengthIfMissing = true);

        /// <summary>
        /// The length is worked out by writing every field again on each call. It reflects the
        /// current Fields, not the stored Data.
        /// </summary>
        public virtual uint Length
        {
            get { return (uint) Write().ToArray().Length; }
        }

        [XmlIgnore]
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public List<TraditionalField> Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }

        public bool HasIdc
        {
            // This needs both field number 2 and the mnemonic "IDC". The mnemonic check here is
            // case-sensitive, while the mnemonic lookups below ignore case.
            get { return Fields.Where(fld => fld.FieldNumber == 2 && fld.Mnemonic == "IDC").ToList().Any(); }
        }

        public abstract uint? Idc { get; }
        public abstract void Parse();

        public CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }

        public virtual void AddField001IsFirst()
        {
            string testName = TestNameFormat("Field001IsFirst");
            eLevel testLevel = eLevel.L1;
            StringBuilder sb = new StringBuilder("The first field in each Record must have Field Number 1, representing the Record Length value.");
            // A null Fields list counts as zero fields, so it gets an Error result instead of
            // throwing.
            int count = Fields == null ? 0 : Fields.Count;
            eResult results;
            if (count < 1)
            {
                sb.Append(" No fields are present.");
                results = eResult.Error;
            }
            else
            {
                uint fnum = Fields[0].FieldNumber;
                sb.Append(string.Format(" The Field Number of the field in position 1 is {0}.", fnum));
                // Example: fields numbered 3, 1, 2 give fnum 3 and an Error, even though field 1
                // is present later.
                results = fnum == 1 ? eResult.Ok : eResult.Error;
            }

            Results.Add(new Result(testLevel, testName, results, sb.ToString()));
        }

        public virtual void AddField002IsSecond()
        {
            // no require for Type-1 (it does not contain an IDC in position 2)
            if (RecordType == 1)
                return;

            // Only the field at index 1 is checked. Example: fields numbered 1, 3, 2 give an Error
            // because position 2 holds 3.
            string testName = TestNameFormat("Field002IsSecond");
            eLevel testLevel = eLevel.L1;
            StringBuilder sb = new StringBuilder("The second field in each Record other than Type-1 " +
                                                 "must have Field Number 2, representing the IDC value.");
            int count = Fields == null ? 0 : Fields.Count;
            eResult results;
            if (count < 2)
            {
                sb.Append(" Field at position 2 does not exist. Number of Fields found: " + count);
                results = eResult.Error;
            }
            else
            {
                uint fnum = Fields[1].FieldNumber;
                sb.Append(string.Format(" The Field Number of the field in position 2 is {0}.", fnum));
                results = fnum == 2 ? eResult.Ok : eResult.Error;
            }
            Results.Add(new Result(testLevel, testName, results, sb.ToString()));
        }

        public virtual List<byte> Write()
        {
            List<byte> o = new List<byte>();
            // The fields are written in list order from a snapshot of the list. Reordering Fields
            // changes the byte output, and a null Fields throws here.
            foreach (TraditionalField item in Fields.ToList())
            {
                o.AddRange(item.Write());
            }
            return o;
        }

        /// <summary>
        /// Each result goes on the field's own Results, not the record's. Each field gets exactly
        /// one result, and the message text is the same whether it passes or fails.
        /// </summary>
        public void AddRecordTypeMatchesFields()
        {
            foreach (TraditionalField item in Fields.ToList())
            {
                string testName = item.TestNameFormat("FieldNumberMatchesRecordType");
                eResult results = eResult.Ok;
                if (item.RecordType != RecordType)
                {
                    results = eResult.Error;
                }
                string message = string.Format("{0} Matches Parent Record Type {1}", item.RecordType, RecordType);

                item.Results.Add(new Result(eLevel.L1, testName, results, message));
            }
        }

        public void AutoFix()
        {
            FixLength();
        }

        public Result FieldByNumberExists(uint fldNum, eResult failType, string testName = "Field Exists")
        {
            // A missing field gives the caller's failType, so the same check can give a Warning or
            // an Error. A found field always gives Ok at level L2 with an empty message.
            return new Result(eLevel.L2, testName, FieldByNumberExists(fldNum) ? eResult.Ok : failType, "");
        }

        public bool FieldByNumberExists(uint fldNum)
        {
            // This matches by field number only, using the first occurrence in list order.
            return GetFirstOccurrenceByNumber<TraditionalField>(fldNum) != null;
        }

        public List<T> GetAllFieldsByNumber<T>(uint fldNum)
        {
            // Null entries and fields that are not of type T are skipped. The method always
            // returns a list, empty when Fields is null or nothing matches.
            List<T> o = Fields == null
                            ? null
                            : Fields.Where(fld => fld != null && fld.FieldNumber == fldNum && fld is T).Cast<T>().ToList();
            if (o == null || o.Count == 0)
            {
                return new List<T>();
            }
            return o;
        }

        public List<T> GetAllOccurrencesByMnemonic<T>(string mnem)
        {
            if (Fields == null)
            {
                return new List<T>();
            }
            // OfType narrows to T before the IField test, so a T that is not an IField never
            // matches. Mnemonics are compared ignoring case with invariant culture, so "hll"
            // matches "HLL".
            return
                Fields.OfType
                    <T>().
                    Where(fld => fld is IField && String.Equals((fld as IField).Mnemonic, mnem,
                                                StringComparison.InvariantCultureIgnoreCase))
                    .ToList();
        }

        public List<T> GetAllOccurrencesByNumber<T>(uint fldNum)
        {
            if (Fields == null)
            {
                return new List<T>();
            }
            return
                Fields.OfType
                    <T>().
                    Where(fld => fld is IField && (fld as IField).FieldNumber == fldNum)
                    .ToList();
        }

        public TraditionalField GetFieldByPosition(int fldPos)
        {
            // Positions are 1-based. Example: with 3 fields, position 3 returns Fields[2], while 0
            // or 4 return null. A null Fields list throws here.
            if (fldPos < 1 || fldPos > Fields.Count)
            {
                return null;
            }
            return Fields[fldPos - 1];
        }

        public T GetFirstOccurrenceByMnemonic<T>(string mnem)
        {
            return GetNthOccurrenceByMnemonic<T>(mnem, 1);
        }

        public T GetFirstOccurrenceByNumber<T>(uint fldNum)
        {
            return GetNthOccurrenceByNumber<T>(fldNum, 1);
        }

        public T GetLastOccurrenceByMnemonic<T>(string mnem)
        {
            List<T> flds = GetAllOccurrencesByMnemonic<T>(mnem);
            // This returns default(T) when nothing matches, which is null for field types.
            return !flds.Any() ? default(T) : flds.Last();
        }

        public T GetLastOccurrenceByNumber<T>(uint fldNum)
        {
            List<T> flds = GetAllOccurrencesByNumber<T>(fldNum);
            return !flds.Any() ? default(T) : flds.Last();
        }

        public T GetNthOccurrenceByMnemonic<T>(string mnem, int n)
        {
            T fld;
            // n is 1-based, so n of 0 or below returns default(T) without filtering.
            if (Fields == null || n <= 0)
            {
                return default(T);
            }
            List<T> flds =
                Fields.OfType
                    <T>().Where(fld1 => fld1 is IField && string.Equals((fld1 as IField).Mnemonic, mnem,
                                                 StringComparison.InvariantCultureIgnoreCase
                                )).ToList();
            // Example: if matching fields sit at list indexes 1 and 5, n=2 returns the one at
            // index 5. Asking for n=3 returns default(T).
            fld = Enumerable.Count(flds) >= n ? flds[n - 1] : default(T);
            return fld;
        }

        public TraditionalField GetNthOccurrenceByNumber(uint fldNum, int n)
        {
            return GetNthOccurrenceByNumber<TraditionalField>(fldNum, n);
        }

        public T GetNthOccurrenceByNumber<T>(uint fldNum, int n)
        {
            T fld;
            if (Fields == null || n <= 0)
            {
                return default(T);
            }
            // Same 1-based rule as the mnemonic version, but it matches on FieldNumber. The
            // TraditionalField overload above forwards here.
            List<T> flds =
                Fields.OfType
                    <T>().Where(fld1 => fld1 is IField && (fld1 as IField).FieldNumber == fldNum

                                ).ToList();
            fld = Enumerable.Count(flds) >= n ? flds[n - 1] : default(T);
            return fld;
        }

        public void Initialize()
        {
            // SetId keeps any Guid already assigned, so calling this again does not change the
            // identifier. The image is rebuilt on each call.
            SetId();
            SetImage();
        }

        protected virtual void PerformBasicParsingTests()
        {
            // Field record-type checks run first and put their results on the fields. The two
            // position checks put theirs on the record.
            AddRecordTypeMatchesFields();
            AddField001IsFirst();
            AddField002IsSecond();
        }

        protected virtual void SetId()
        {
            // Only a null or empty Guid is replaced, so an identifier set earlier or read back in
            // is kept.
            if (string.IsNullOrEmpty(Guid))
            {
                Guid = System.Guid.NewGuid().ToString();
            }
        }

        protected virtual void SetImage()
        {
            // Record types below 10 never get an image from this method. Subclasses can override
            // it to choose other field numbers or mnemonics.
            if (RecordType >= 10)
            {
                SetImage(999, "HLL", "VLL");
            }
        }

        protected virtual void SetImage(uint dataFldNum, string hllFldMnem, string vllFldMnem)
        {
            // Only the last field is a candidate. If field 999 exists but is not last, imageField
            // is null and no image is made.
            TraditionalField imgDataField = Fields == null || !Fields.Any() ? null : Fields.Last();
            TraditionalField imageField = imgDataField == null ? null : imgDataField.FieldNumber == dataFldNum ? imgDataField : null;
            // The first HLL and the first VLL are used, matched ignoring case.
            TraditionalField hllfld = GetFirstOccurrenceByMnemonic<TraditionalField>(hllFldMnem);
            TraditionalField vllfld = GetFirstOccurrenceByMnemonic<TraditionalField>(vllFldMnem);
            SetImage(imageField, hllfld, vllfld);

        }

        protected virtual void TestFields()
        {
            // This iterates over a snapshot, so Fields can be replaced while a field's Test runs
            // without breaking the loop.
            foreach (TraditionalField fld in Fields.ToList())
            {
                fld.Test();
            }
        }

        protected void SetImage(TraditionalField imageField, TraditionalField hll, TraditionalField vll)
        {
            // All three fields must be present. Otherwise ImageFormat and FormattedImage keep
            // whatever values they had before.
            if (imageField != null && hll != null && vll != null)
            {
                byte[] data = SubFieldUtilities.GetData(imageField);
                // The format is detected from the image bytes. It is then passed with the numeric
                // HLL and VLL values to build the image.
                ImageFormat = Image.GetImageFormat(data);
                FormattedImage = Image.GetImage(data, ImageFormat, SubFieldUtilities.GetAsciiToUintAt(hll, 0, 0),
                                                 SubFieldUtilities.GetAsciiToUintAt(vll, 0, 0));
            }
        }


        public uint CountFieldsByNumber(uint fldNum)
        {
            List<TraditionalField> flds = GetAllFieldsByNumber<TraditionalField>(fldNum);
            return (uint)(flds == null ? 0 : flds.Count);
        }

        public int TotalCriticalErrorResults
        {
            // Each total is the record's own count plus the sum of the fields' totals. Example: 1
            // record Critical and fields with 2 and 0 give 3. A null Results or Fields throws.
            get { return
                ResultListAnalysis.GetCountOfResultType(Results.ToList(), eResult.Critical) +
                Fields.Sum(fld => fld.TotalCriticalErrorResults);
            }
        }

        public int TotalErrorResults
        {
            get { return
                ResultListAnalysis.GetCountOfResultType(Results.ToList(), eResult.Error) +
                Fields.Sum(fld => fld.TotalErrorResults); }
        }

        public int TotalMessageResults
        {
            get { return
                ResultListAnalysis.GetCountOfResultType(Results.ToList(), eResult.Message) +
                Fields.Sum(fld => fld.TotalMessageResults); }
        }

        public int TotalPassResults
        {
            get { return
                ResultListAnalysis.GetCountOfResultType(Results.ToList(), eResult.Ok) +
                Fields.Sum(fld => fld.TotalPassResults); }
        }

        public int TotalWarningResults
        {
            get { return
                ResultListAnalysis.GetCountOfResultType(Results.ToList(), eResult.Warning) +
                Fields.Sum(fld => fld.TotalWarningResults); }
        }

        [XmlIgnore]
        public virtual bool IsSortable
        {
            // The default is not sortable; subclasses may override.
            get { return false; }
        }
        [XmlIgnore]
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public uint RecordType
        {
            get { return _recordType; }
            set { _recordType = value; }
        }

        [XmlIgnore]
        public List<Result> Results
        {
            get { return _results; }
            set { _results = value; }
        }

        public virtual eImageFormat ImageFormat
        {
            get { return _imageFormat; }
            set { _imageFormat = value; }
        }

        [XmlIgnore]
        public ImageClass FormattedImage
        {
            get { return _formattedImage; }
            set { _formattedImage = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool HasResults
        {
            get { return Results!= null && Results.Any(); }
        }

        public virtual string Title
        {
            get
            {
                return string.Format("Record Type {0}: {1}", RecordType, Description);
            }
        }

        public virtual string TestTitle
        {
            get
            {
                return string.Format("Type-{0}", RecordType);
            }
        }

        public virtual ResultListFormatter ResultsFormatter
        {
            get {return new ResultListFormatter(); }
        }

        public eOverallResult OverallResult
        {
            get
            {
                // A null Results list gives None. An empty list still goes on to the field checks.
                if (Results == null) return eOverallResult.None;
                //if any record level errors exist
                if (Results.ToList().Any(result => result.Results == eResult.Error ||
                                                    result.Results == eResult.Critical))
                {
                    return eOverallResult.Fail;
                }
                //if any fields report an error
                if (Fields.ToList().Any(fld => fld.OverallResult == eOverallResult.Fail)) return eOverallResult.Fail;

                return eOverallResult.Pass;
            }
        }

        public eOverallResult OverallResultThisOnly
        {
            // Unlike OverallResult, this looks only at record-level results and ignores the
            // fields.
            get { return ResultMapper.MapToOverallResult(Results); }
        }

        public virtual void Test()
        {
            // Results are appended, not cleared, so running Test twice adds each check's result
            // again and doubles the totals.
            PerformBasicParsingTests();
            TestFields();
        }

        public virtual string TestNameFormat(string testName, string testPrefix = null)
        {
            // Example: TestNameFormat("Field001IsFirst") for record type 4 gives
            // "Type-4-Field001IsFirst". With testPrefix "X" it gives "X-Type-4-Field001IsFirst".
            string prefix = testPrefix == null ? string.Empty : string.Format("{0}-", testPrefix);
            return string.Format("{0}{1}-{2}", prefix, TestTitle, testName);
        }

        public string PrintResults()
        {
            return PrintResults(false);
        }

        public string PrintResults(bool errorsOnly)
        {
            // Only record-level results are printed here. Field results come from
            // PrintResultsReport.
            return ResultsFormatter.PrintResults(Results, errorsOnly, "Record Level", false);
        }

        public virtual string PrintResultsReport()
        {
            return PrintResultsReport(false);
        }

        public virtual string PrintResultsReport(bool errorsOnly)
        {
            StringBuilder sb = new StringBuilder();
            // The full report lists the title, record results, every field's report and an end
            // marker. Errors-only mode prints the same sections only where errors exist.
            if (!errorsOnly)
            {

                sb.AppendLine(Title);
                sb.AppendLine(StringMarkup.SectionBreak);
                sb.AppendLine(PrintResults());
                sb.AppendLine(StringMarkup.SectionBreak);
                sb.AppendLine();
                foreach (TraditionalField fld in Fields.ToList())
                {
                    sb.AppendLine(fld.PrintResultsReport());
                }
                sb.AppendLine(string.Format("End of Record Type {0}", RecordType));
                sb.AppendLine(StringMarkup.SectionBreak);
            }
            else
            {
                //errors only
                sb.AppendLine(Title);
                IEnumerable<Result> errs = Results.Where(result => result.Results == eResult.Error ||
                                                              result.Results == eResult.Critical);
                // The record section appears only when there is at least one Error or Critical
                // result. The count in its heading is the total number of record results, not only
                // the errors.
                if (errs.ToList().Any())
                {
                    sb.AppendLine(string.Format("Record Level Results ({0}):", Results.Count));
                    sb.AppendLine(StringMarkup.SectionBreak);
                    sb.AppendLine(PrintResults(true));
                    sb.AppendLine(StringMarkup.SectionBreak);
                    sb.AppendLine();
                }
                foreach (TraditionalField fld in Fields.ToList())
                {
                    string x = (fld).PrintResultsReport(true);
                    // Fields whose errors-only report is blank are left out. A field that is kept
                    // has its report built a second time on the next line.
                    if (string.IsNullOrWhiteSpace(x) || x.Length == 0) continue;
                    sb.AppendLine((fld).PrintResultsReport(true));
                }
                // The title and end marker are written even when nothing failed, so an errors-only
                // report is never empty.
                sb.AppendLine(string.Format("End of Record Type {0}", RecordType));
                sb.AppendLine(StringMarkup.SectionBreak);
            }
            return sb.ToString();
        }
        #endregion Methods/Properties
    }
}
