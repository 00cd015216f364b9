/*
 * Models one record in the traditional encoding as an ordered list of fields, with its raw bytes,
 * record type and the results of tests run at record level. Bytes come out field by field: Write
 * joins each field's own output in list order, and Length is measured from that output rather than
 * stored. The result totals and OverallResult add the record's own Results to those of its fields.
 * The lookup helpers find fields by number or by 1-based list position, and return empty lists or
 * default values instead of throwing. Subclasses supply Parse, Test, FixLength and Idc, and the
 * constructors always leave Fields and Results as non-null lists and assign a GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional
{
    /// <summary>
    /// XmlInclude tells XmlSerializer about the derived field types that can appear in the Fields
    /// list.
    /// </summary>
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(TraditionalField))]
    public abstract class TraditionalRecord : IRecord, ITestable
    {
        private List<TraditionalField> _fields;
        private byte[] _data;
        private CharacterEncoding.eCharacterEncoding _specifiedCharacterEncoding;
        private string _guid;
        private uint _recType;
        private List<Result> _results;
        private eImageFormat _imageFormat;
        private Library.Images.ImageClass _formattedImage;
        private string _description;

        public List<TraditionalField> Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }

        [XmlIgnore]
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding
        {
            get { return _specifiedCharacterEncoding; }
            set { _specifiedCharacterEncoding = value; }
        }

        public bool HasIdc
        {
            // Field number 2 counts as the IDC field here, so any field with that number, in any
            // position, makes this true.
            get { return Fields.Where(fld => fld.FieldNumber == 2).ToList().Any(); }
        }

        public uint Length
        {
            // Computed by serializing every field on each read, so it always matches the current
            // fields. For example, two fields that write 10 and 25 bytes give 35.
            get { return (uint) Write().ToArray().Length; }
        }

        public int TotalPassResults
        {
            get
            {
                // Record-level count plus each field's own total. For example, 1 record PASS and
                // fields reporting 2 and 3 give 6.
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.PASS) +
                       Fields.Sum(fld => fld.TotalPassResults);
            }
        }

        public int TotalWarningResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.WARNING) +
                       Fields.Sum(fld => fld.TotalWarningResults);
            }
        }

        public int TotalMessageResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.MESSAGE) +
                       Fields.Sum(fld => fld.TotalMessageResults);
            }
        }

        public int TotalErrorResults
        {
            get
            {
                // Only FAIL is counted here, and CRITICAL_FAIL is counted separately below, so
                // each result falls into exactly one of the totals.
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.FAIL) +
                       Fields.Sum(fld => fld.TotalErrorResults);
            }
        }

        public int TotalCriticalErrorResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.CRITICAL_FAIL) +
                       Fields.Sum(fld => fld.TotalCriticalErrorResults);
            }
        }

        [XmlIgnore]
        public bool IsSortable
        {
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
            get { return _recType; }
            set { _recType = value; }
        }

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
        public Library.Images.ImageClass FormattedImage
        {
            get { return _formattedImage; }
            set { _formattedImage = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public abstract uint? Idc { get; }

        public virtual string Title
        {
            // For example, RecordType 10 with Description "Image" gives "Record Type 10: Image".
            get { return $"Record Type {RecordType}: {Description}"; }
        }

        public string TestTitle
        {
            get { return $"Type-{RecordType}"; }
        }

        public eOverallResult OverallResult
        {
            get
            {
                // FAIL if any record-level result is FAIL or CRITICAL_FAIL, or if any field
                // reports FAIL. Warnings and messages never change the outcome, and empty lists
                // give PASS.
                if (Results.ToList().Any(result => result.Results == eResult.CRITICAL_FAIL ||
                                                   result.Results == eResult.FAIL))
                    return eOverallResult.FAIL;

                if (Fields.ToList().Any(fld => fld.OverallResult == eOverallResult.FAIL))
                    return eOverallResult.FAIL;

                return eOverallResult.PASS;
            }
        }

        protected TraditionalRecord()
        {
            Fields = new List<TraditionalField>();
            Results = new List<Result>();
            // SetId only fills an empty Guid, so the later SetId calls in the chained constructors
            // keep the GUID assigned here.
            SetId();
        }

        protected TraditionalRecord(TraditionalField field) : this()
        {
            // Fields already exists here because this() ran first.
            Fields.Add(field);
            SetId();
        }

        protected TraditionalRecord(byte[] data, uint recType) : this()
        {
            Data = data;
            RecordType = recType;
            SetId();
        }

        public virtual string TestNameFormat(string testName, string testPrefix = null)
        {
            var prefix = testPrefix == null ? string.Empty : $"{testPrefix}-";
            // A null prefix gives "Type-10-X" for RecordType 10 and test "X"; prefix "A" gives
            // "A-Type-10-X"; an empty string, which is not null, gives "-Type-10-X".
            return $"{prefix}{TestTitle}-{testName}";
        }

        public string PrintResults()
        {
            return PrintResults(false);
        }

        public string PrintResults(bool errorsOnly)
        {
            return ResultListFormatter.PrintResults(Results, errorsOnly, "Record Level", false);
        }

        public virtual string PrintResultsReport()
        {
            return PrintResultsReport(false);
        }

        /// <summary>
        /// Both branches print the title, the record-level results, every field's report and the
        /// end marker; errorsOnly switches the record and field output to errors-only and adds a
        /// count line.
        /// </summary>
        public virtual string PrintResultsReport(bool errorsOnly)
        {
            var sb = new StringBuilder();

            if (!errorsOnly)
            {
                sb.AppendLine(Title);
                sb.AppendLine(StringMarkup.HardBreak);

                sb.AppendLine(PrintResults());
                sb.AppendLine(StringMarkup.HardBreak);
                sb.AppendLine();

                foreach (var fld in Fields)
                {
                    sb.AppendLine(fld.PrintResultsReport());
                }

                sb.AppendLine($"End of Record Type {RecordType}");
                sb.AppendLine(StringMarkup.HardBreak);

                return sb.ToString();
            }

            sb.AppendLine(Title);
            // Results.Count is the number of all record-level results, whatever their type, while
            // the lines printed below it are errors only.
            sb.AppendLine($"Record Level Results ({Results.Count}):");
            sb.AppendLine(StringMarkup.HardBreak);

            sb.AppendLine(PrintResults(true));
            sb.AppendLine(StringMarkup.HardBreak);
            sb.AppendLine();

            foreach (var fld in Fields)
            {
                sb.AppendLine(fld.PrintResultsReport(true));
            }

            sb.AppendLine($"End of Record Type {RecordType}");
            sb.AppendLine(StringMarkup.HardBreak);

            return sb.ToString();
        }

        protected void SetId()
        {
            if (string.IsNullOrEmpty(Guid))
            {
                Guid = System.Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// The base version adds no header or separators; it simply joins the bytes each field
        /// writes, in list order.
        /// </summary>
        public virtual List<byte> Write()
        {
            var data = new List<byte>();

            foreach (var fld in Fields)
            {
                data.AddRange(fld.Write());
            }

            return data;
        }

        public uint CountFieldsByNumber(uint fldNum)
        {
            var flds = GetAllFieldsByNumber(fldNum);
            // GetAllFieldsByNumber returns an empty list when nothing matches, so this gives 0 in
            // that case.
            return (uint) (flds == null ? 0 : flds.Count);
        }

        #region Tests

        /// <summary>
        /// Adds a RECORD-level result to each field's own Results: PASS when the field's RecordType
        /// equals this record's, FAIL otherwise. For a field with type 10 and number 5, the test
        /// name is "10.005-FieldNumberMatchesRecordType".
        /// </summary>
        public void RecordTypeMatchesFields()
        {
            foreach (var fld in Fields)
            {
                var testName = $"{fld.RecordType}.{fld.FieldNumber:000}-FieldNumberMatchesRecordType";
                var result = eResult.PASS;

                // InvalidFormat fields are skipped and receive no result.
                if (fld is InvalidFormat)
                    continue;

                if (fld.RecordType != RecordType)
                    result = eResult.FAIL;

                var narrative = $"{fld.RecordType} Matches Parent Record Type {RecordType}";

                fld.Results.Add(new Result(eLevel.RECORD, testName, result, narrative));
            }
        }

        public Result FieldByNumberExists(uint fldNum, eResult failType, string testName = "Field Exists")
        {
            Result result;

            // The PASS and failure results both have an empty narrative; the caller chooses how
            // severe a missing field is through failType.
            result = FieldByNumberExists(fldNum) ?
                new Result(eLevel.RECORD, testName, eResult.PASS, "") :
                new Result(eLevel.RECORD, testName, failType, "");

            return result;
        }

        public bool FieldByNumberExists(uint fldNum)
        {
            return GetFirstOccurrenceByNumber(fldNum) != null;
        }
        #endregion

        public List<TraditionalField> GetAllFieldsByNumber(uint fldNum)
        {
            List<TraditionalField> flds;
            // Null entries are ignored, and a null Fields list yields an empty list.
            flds = (Fields == null ? null : Fields.Where(fld => fld != null && fld.FieldNumber == fldNum).ToList());
            return (flds == null) || (flds.Count == 0) ? new List<TraditionalField>() : flds;
        }

        public List<T> GetAllFieldsByNumber<T>(uint fldNum)
        {
            List<T> flds;
            // Fields with the right number that are not of type T are left out.
            flds = (Fields == null ? null : Fields.Where(fld => fld != null && fld.FieldNumber == fldNum && fld is T).Cast<T>().ToList());
            return (flds == null) || (flds.Count == 0) ? new List<T>() : flds;
        }

        public TraditionalField GetFieldByPosition(int fldPos)
        {
            // Positions are 1-based. With 3 fields, position 3 returns Fields[2], and positions 0
            // and 4 return null.
            if ((fldPos < 1) || (fldPos > Fields.Count))
            {
                return null;
            }

            return Fields[fldPos - 1];
        }

        public TraditionalField GetNthOccurrenceByNumber(uint fldNum, int n)
        {
            return GetNthOccurrenceByNumber<TraditionalField>(fldNum, n);
        }

        /// <summary>
        /// n is 1-based and counts only fields of type T with that number. If the fields are
        /// numbered 2, 5, 5, then n=2 for number 5 returns the third entry. When n &lt;= 0, Fields
        /// is null or there are too few matches, the result is default(T), which is null for
        /// reference types.
        /// </summary>
        public T GetNthOccurrenceByNumber<T>(uint fldNum, int n)
        {
            T field = default(T);

            if (Fields == null || n <= 0)
            {
                return default(T);
            }

            // OfType<T> filters by type first, then the TraditionalField check reads the number of
            // each remaining item.
            var flds = Fields.OfType<T>().Where(fld => fld is TraditionalField && (fld as TraditionalField).FieldNumber == fldNum).ToList();

            if(flds.Count() >= n)
                field = flds[n - 1];
            
            return field;
        }

        public TraditionalField GetFirstOccurrenceByNumber(uint fldNum)
        {
            return GetNthOccurrenceByNumber(fldNum, 1);
        }

        public T GetFirstOccurrenceByNumber<T>(uint fldNum)
        {
            return GetNthOccurrenceByNumber<T>(fldNum, 1);
        }

        /// <summary>
        /// AutoFix only corrects lengths, through the subclass's FixLength.
        /// </summary>
        public void AutoFix()
        {
            FixLength();
        }

        public abstract void Parse();

        public abstract void Test();

        public abstract void FixLength();

    }
}
