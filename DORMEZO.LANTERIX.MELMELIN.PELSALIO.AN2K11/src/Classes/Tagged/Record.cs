using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged
{
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 1-2011 Traditional Record Type
    /// </summary>
    [XmlInclude(typeof(BinaryField))]     // for XML serlialization/deserialization
    [XmlInclude(typeof(Field))]     // for XML serlialization/deserialization
    public class Record : IRecord
    {
        /// <summary>
        /// Does the record have an IDC Field?
        /// </summary>
        public bool HasIDC => Fields.Where(fld => fld.Abbreviation == "IDC").Any();

        #region Members

        /// <summary>
        /// Holds the Encoded Record
        /// </summary>
        private byte[] _Data;
        /// <summary>
        /// byte[] - the Encoded Record
        /// </summary>
        [XmlIgnore()]
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// Holds the Record's Description
        /// </summary>
        private string _Description;
        /// <summary>
        /// string - the Record's Description
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// string - the Formatted Title of this Record
        /// </summary>
        public string Title
        {
            get { return string.Format("Record Type {0}: {1}", RecordType, Description); }
            // The setter does nothing so that XmlSerializer, which only handles public read/write
            // properties, will still emit the value. Any value read back during deserialization is
            // dropped.
            set { }
        }

        /// <summary>
        /// Holds the Record's Fields
        /// </summary>
        private List<Field> _Fields;
        /// <summary>
        /// List of Field Objects - the Fields contained in this Record
        /// </summary>
        public List<Field> Fields
        {
            get { return _Fields; }
            set { _Fields = value; }
        }

        /// <summary>
        /// uint - the value of the IDC Field (99x.001)
        /// </summary>
        public virtual uint IDC
        {
            get
            {
                // When there is no IDC field, FirstOrDefault on uint gives 0. When there is one,
                // its first subfield and first information item must exist, or indexing throws.
                return (from fld in Fields
                        where fld.Abbreviation == "IDC"
                        select Ascii.ToNumber(fld.SubFields[0].InformationItems[0].Data)).FirstOrDefault();
            }
            // The setter is empty for the same reason as Title. The value is always derived from
            // the IDC field.
            set { }
        }

        /// <summary>
        /// System.Int32 - the Record's Length in bytes
        /// </summary>
        public uint Length
        {
            // The whole record is re-encoded on every read, so the length reflects the current
            // Fields and not the parsed Data. In a loop this costs one full write per access.
            get { return (uint)Write().ToArray().Length; }
            // The setter is empty. The length is always computed from Write.
            set { }
        }

        /// <summary>
        /// Gets the overall result of this Record.
        /// </summary>
        /// <returns>The overall result of this Record.</returns>
        public eOverallResult OverallResult
        {
            get
            {
                // this Record
                if (Results.Any(result => result.Results == eResult.Warning || result.Results == eResult.Error)) {
                    return eOverallResult.Fail;
                }

                // child Fields
                if (Fields.Any(fld => fld.OverallResult == eOverallResult.Fail)) {
                    return eOverallResult.Fail;
                }

                return eOverallResult.Pass;
            }
            // The setter is empty. The result is always recomputed from Results and Fields.
            set { }
        }

        /// <summary>
        /// Holds Record Type
        /// </summary>
        private int _RecordType;
        /// <summary>
        /// The Record's Type/IDC
        /// </summary>
        public int RecordType
        {
            get { return _RecordType; }
            set { _RecordType = value; }
        }

        /// <summary>
        /// Holds Result Objects generated during testing
        /// </summary>
        private List<Result> _Results;
        /// <summary>
        /// List of Result Objects - Results generated during testing
        /// </summary>
        public List<Result> Results
        {
            get { return _Results; }
            set { _Results = value; }
        }

        /// <summary>
        /// Format of the Image Field (++.999)
        /// </summary>
        private eImageFormat _ImageFormat;
        /// <summary>
        /// eImageFormat - Format of the Image Fields (++.999)
        /// </summary>
        public virtual eImageFormat ImageFormat
        {
            get { return _ImageFormat; }
            set { _ImageFormat = value; }
        }

        /// <summary>
        /// Generic image that represents the first occurrence of the field containing the Image Data for this Record
        /// </summary>
        private ImageClass _FormattedImage;
        /// <summary>
        /// ImageClass - Generic image that represents the first occurrence of the field containing the Image Data for this Record
        /// </summary>
        [XmlIgnore()]
        public ImageClass FormattedImage
        {
            get { return _FormattedImage; }
            set { _FormattedImage = value; }
        }

        #endregion Members

        #region Constructors

        /// <summary>
        /// No Argument Constructor
        /// </summary>
        public Record()
        {
            // Fields and Results start non-null, so the query and report methods can run on a new
            // record. The setters can still replace them with null.
            Fields = new List<Field>();
            Results = new List<Result>();
        }

        /// <summary>
        /// Constructor with one Field Object
        /// </summary>
        /// <param name="field">The Field Object to be added</param>
        public Record(Field field)
        {
            Fields = new List<Field>();
            Fields.Add(field);
            Results = new List<Result>();
        }

        /// <summary>
        /// Constructor using a list of Field Objects
        /// </summary>
        /// <param name="fieldList">A list of Field Objects</param>
        public Record(List<Field> fieldList)
        {
            Fields = new List<Field>();
            // The given list's elements are copied into a new list, so later changes to fieldList
            // don't change Fields. A null fieldList makes AddRange throw.
            Fields.AddRange(fieldList);
            Results = new List<Result>();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Returns a list of Field Objects from the Fields List, filtered by the provided Field Number
        /// Returns null if no Fields in the Field List match the provided Field Number
        /// </summary>
        /// <param name="fldNum">The Field Number to use to search for Field Objects within Fields</param>
        /// <returns>A list of Field Objects from the Fields List, filtered by the provided Field Number or null if no Fields in the Fields List match the provided Field Number</returns>
        public List<Field> GetAllFieldsByNumber(uint fldNum)
        {
            var fields = Fields.Where(fld => fld.FieldNumber == fldNum).ToList();
            // The method gives null rather than an empty list when nothing matches. Callers must
            // check for null, as CountFieldsByNumber does.
            return fields.Count == 0 ? null : fields;
        }

        /// <summary>
        /// Get the Field at Position fldPos
        /// </summary>
        /// <param name="fldPos">Field Position (1-based)</param>
        /// <returns>Field Object or NULL if does not exist</returns>
        public Field GetFieldByPosition(int fldPos)
        {
            // Positions are 1-based. For a record with 3 fields, 1..3 map to indexes 0..2, and 0
            // or 4 gives null.
            if (fldPos < 1 || fldPos > Fields.Count) {
                return null;
            }
            return Fields[fldPos - 1];
        }

        /// <summary>
        /// Returns the Nth occurrence of a Field within the Fields List
        /// This means where the Field Number matches fldNum and where its position in the sub list is n
        /// </summary>
        /// <param name="fldNum">The Field Number to search for</param>
        /// <param name="n">Returns the Nth occurrence of a Field within the Fields List</param>
        /// <returns>The Field meeting the criteria or null</returns>
        public Field GetNthOccurrenceByNumber(uint fldNum, int n)
        {
            Field fld = null;
            int cnt = 0;
            if (Fields == null) {
                return fld;
            }
            // Null entries are skipped, so they don't count toward n. Matches are numbered in list
            // order.
            var records = from fld1 in Fields
                          where fld1 != null  // object does not exist
                            && fld1.FieldNumber == fldNum
                          select fld1;

            // The loop does not stop at n, but only the nth match is ever assigned. An n of 0 or
            // less, or larger than the number of matches, gives null.
            foreach (Field record in records) {
                cnt++;
                if (cnt == n) {
                    fld = record;
                }
            }

            return fld;
        }

        /// <summary>
        /// returns the 1st occurrence of a Field within the Fileds List
        /// This means where the Field Number matches fldNum
        /// </summary>
        /// <param name="fldNum">The Field Number to search for</param>
        /// <returns>The Field Number or null</returns>
        public Field GetFirstOccurrenceByNumber(uint fldNum)
        {
            return GetNthOccurrenceByNumber(fldNum, 1);
        }

        /// <summary>
        /// Parses the Encoded data from Data into Fields
        /// </summary>
        public virtual void Parse()
        {
            // Parsed fields are appended to whatever Fields already holds. Calling Parse twice, or
            // after constructing with fields, leaves duplicates. Data must be set first.
            var parser = new TaggedFieldParser(Data);
            while (parser.CanParse()) {
                Fields.Add(parser.GetField());
            }
        }

        /// <summary>
        /// Runs all of the Standard Tests against this Record and its Fields/Items
        /// </summary>
        public virtual void Test()
        {
            // Field 999 holds the image data, and only its first occurrence is decoded. With no
            // such field, ImageFormat and FormattedImage keep their previous values.
            Field firstImageField = GetFirstOccurrenceByNumber(999);

            if (firstImageField != null) {
                byte[] imgBin = SubFieldUtilities.GetData(firstImageField);
                // The format is detected from the bytes before decoding, because GetImage needs
                // it.
                ImageFormat = Image.GetImageFormat(imgBin);
                FormattedImage = Image.GetImage(imgBin, ImageFormat);
            }

            // This runs after image decoding, and it runs whether or not an image field exists.
            RecordTypeMatchesFields();
        }

        #endregion Public Methods

        #region Overridden Methods

        /// <summary>
        /// Returns a string representation of this class
        /// </summary>
        /// <returns>string representation of this class</returns>
        public override string ToString()
        {
            var sb = new StringBuilder()
                .AppendLine(Title)
                .AppendLine($"Record Level Results ({Results.Count}):")
                .AppendLine(StringMarkup.HardBreak);
            foreach (var item in Results) {
                sb.Append(StringMarkup.Tab)
                    .AppendLine($"• {item}");
            }
            sb.AppendLine(StringMarkup.HardBreak)
                .AppendLine();
            foreach (var item in Fields) {
                sb.AppendLine(item.ToString());
            }
            sb.AppendLine($"End of Record Type {RecordType}")
                .AppendLine(StringMarkup.HardBreak);
            return sb.ToString();
        }

        /// <summary>
        /// Returns a string representation of this class where only the Errors/Warnings are shown
        /// </summary>
        /// <returns>string representation of this class</returns>
        public string ToStringErrorsOnly()
        {
            var sb = new StringBuilder()
                .AppendLine(Title)
                .AppendLine($"Record Level Results ({Results.Count}):")
                .AppendLine(StringMarkup.HardBreak);
            // Only WARNING and FAIL results are listed here, the same set that makes OverallResult
            // fail.
            var records = Results.Where(result => result.Results == eResult.Warning || result.Results == eResult.Error);
            foreach (var item in records) {
                sb.Append(StringMarkup.Tab)
                    .AppendLine($"• {item}");
            }
            sb.AppendLine(StringMarkup.HardBreak)
                .AppendLine();
            foreach (var item in Fields) {
                sb.AppendLine(item.ToStringErrorsOnly());
            }
            sb.AppendLine($"End of Record Type {RecordType}")
                .AppendLine(StringMarkup.HardBreak);
            return sb.ToString();
        }

        /// <summary>
        /// Converts the Class to Data
        /// </summary>
        /// <returns>byte array representing this Class</returns>
        public virtual List<byte> Write()
        {
            var rec = new List<byte>();

            // Returning early keeps RemoveAt from being called on an empty list, which would
            // throw. An empty record therefore writes zero bytes and has no FS.
            if (Fields.Count == 0) {
                return rec;
            }

            foreach (var fld in Fields) {
                rec.AddRange(fld.Write());
            }

            // last field terminator should be a record terminator
            rec.RemoveAt(rec.Count - 1);
            rec.Add((byte)eASCII.FS);

            return rec;
        }

        #endregion Overridden Methods

        #region Private Methods

        /// <summary>
        /// CountFieldByNumber
        /// </summary>
        /// <param name="fldNum">The Field Number to count.</param>
        /// <returns></returns>
        public uint CountFieldsByNumber(uint fldNum)
        {
            var fields = GetAllFieldsByNumber(fldNum);
            // A count of 0 covers the null that GetAllFieldsByNumber gives when nothing matches.
            return fields == null ? 0 : (uint)fields.Count;
        }

        /// <summary>
        /// Tests each Field's RecordType to see if it matches this one.
        /// </summary>
        private void RecordTypeMatchesFields()
        {
            eResult failureMode;
            string message;

            foreach (Field field in Fields) {
                failureMode = eResult.Ok;
                // Fields that failed to parse get no record-type result at all.
                if (field is InvalidFormat) {
                    continue;   // do not process
                }
                if (field.RecordType != RecordType) {
                    // A mismatch is only a WARNING on the field. It still counts as failure
                    // wherever warnings are treated as FAIL.
                    failureMode = eResult.Warning;
                }

                message = $"{field.RecordType} Matches Parent Record Type {RecordType}";

                field.Results.Add(new Result(eLevel.L1, "Field Record Type", failureMode, message));
            }
        }

        /// <summary>
        /// Does a field exist?
        /// </summary>
        /// <param name="fldNum">Field Number</param>
        /// <param name="failType"></param>
        /// <param name="testName">Name of the test to appear in the AN2K Compliance process</param>
        /// <returns></returns>
        public Result FieldByNumberExists(uint fldNum, eResult failType, string testName = "Field Exists")
        {
            // A missing field reports the caller's failType, so one check can be a WARNING or a
            // FAIL. The message is always empty.
            return new Result(eLevel.L1, testName, (FieldByNumberExists(fldNum)) ? eResult.Ok : failType, "");
        }

        /// <summary>
        /// Does a field exist?
        /// </summary>
        /// <param name="fldNum">Field Number</param>
        /// <returns></returns>
        public bool FieldByNumberExists(uint fldNum)
        {
            // This is true when at least one field with that number exists. Null entries are
            // ignored.
            return GetFirstOccurrenceByNumber(fldNum) != null;
        }

        #endregion Private Methods
    }
}
