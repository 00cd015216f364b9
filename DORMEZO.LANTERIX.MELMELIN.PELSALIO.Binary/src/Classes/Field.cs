/*
 * Represents one named run of bytes in a binary record, with length bounds, optional expected
 * bytes in OverrideData, and a list of check results. Parse cuts bytes out of a buffer, and
 * GetTemplate builds zero-filled data; neither path stores bytes in Data except GetTemplate, so
 * callers assign Data. Test appends a length check and an override comparison to Results. The
 * Total counts, OverallResult and ToString all summarise that list. Data must be set before
 * Length, DataString, Title or Test are read, because each of them reads Data.Length.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
    public class Field : IField
    {
        // indicates the maximum number of hexadecimal bytes to show
        private const int MaxSizeToDisplay = 200;
        /// <summary>
        /// Placeholder texts shown instead of hex; ToString compares DataString against them to
        /// decide whether to add a "0x" prefix.
        /// </summary>
        private const string NoDataMessage = "No Data Present";
        private const string TooLongMessage = "Data Too Long to Display";
        private byte[] _data;
        private string _fieldName;
        private uint _maxLength;
        private uint _minLength;
        /// <summary>
        /// Expected bytes; when non-null, Test compares their unsigned value with the unsigned
        /// value of Data.
        /// </summary>
        private byte[] _overrideData;
        private List<Result> _results;
        private eSpecial _specialType;

        public string Title
        {
            get
            {
                // Example: FieldName "Id" with 4 bytes gives "Id (4 bytes long)"; 1 byte gives "Id
                // (1 byte long)", and 0 bytes also drops the s.
                var plural = Length > 1 ? "s" : string.Empty;
                return string.Format("{0} ({1} byte{2} long)", FieldName, Length, plural);
            }
        }

        /// <summary>
        /// Each Total count is recomputed from Results on every read by counting the entries of one
        /// eResult kind.
        /// </summary>
        public virtual int TotalCriticalResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.CRITICAL);
            }
        }

        public virtual int TotalErrorResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.ERROR);
            }
        }

        public virtual int TotalMessageResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.MESSAGE);
            }
        }

        public virtual int TotalPassResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.PASS);
            }
        }

        public virtual int TotalWarningResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.WARNING);
            }
        }

        #region IField Members

        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public virtual string DataString
        {
            get
            {
                // Checks run in order: empty data, then image type or 200 or more bytes, then hex.
                // So 199 bytes show as hex, 200 show the long-data message, and an image field
                // never shows hex.
                return Data.Length == 0 ? NoDataMessage : SpecialType == eSpecial.Image || Data.Length >= MaxSizeToDisplay ? TooLongMessage : Hex.ByteArrayToHexString(Data);
            }
            set { Data = Hex.HexStringToByteArray(value); }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public ulong Length
        {
            get { return (ulong)Data.Length; }
            // The value is ignored; the length always comes from Data, so it cannot drift out of
            // step.
            set { }
        }

        //// this does not need to be set.  It is handled silently
        public ulong LongValue
        {
            // Decoded from Data by ByteUtilities on each read; like NumericValue, the setter
            // discards its input.
            get { ulong val; ByteUtilities.ULongValue(Data, out val); return val; }
            set { }
        }

        public uint MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        public uint MinLength
        {
            get { return _minLength; }
            set { _minLength = value; }
        }

        public uint NumericValue
        {
            get { uint val; ByteUtilities.UnsignedValue(Data, out val); return val; }
            set { }
        }

        public eOverallResult OverallResult
        {
            // NOT_RUN when no results exist; FAILED if any result is CRITICAL or ERROR; otherwise
            // PASS, so warnings and messages alone still pass.
            get { return Results.Count == 0 ? eOverallResult.NOT_RUN : Results.Any(result => result.Results == eResult.CRITICAL || result.Results == eResult.ERROR) ? eOverallResult.FAILED : eOverallResult.PASS; }
            set { }
        }

        public byte[] OverrideData
        {
            get { return _overrideData; }
            set { _overrideData = value; }
        }

        public string OverrideString
        {
            get { return Hex.ByteArrayToHexString(OverrideData); }
            set { OverrideData = Hex.HexStringToByteArray(value); }
        }

        public List<Result> Results
        {
            get { return _results; }
            set { _results = value; }
        }

        public eSpecial SpecialType
        {
            get { return _specialType; }
            set { _specialType = value; }
        }

        #endregion

        public Field()
        {
            // Starts empty so the counts, OverallResult and ToString work before Test has run.
            Results = new List<Result>();
        }

        #region Other Methods

        /// <summary>
        /// Does nothing in this class; subclasses may override it.
        /// </summary>
        public virtual void AutoFix()
        {
        }

        public void ClearResults()
        {
            Results.Clear();
        }

        public virtual void GetTemplate()
        {
            var newData = new List<byte>();
            // Builds MinLength zero bytes, so MinLength 3 gives {0,0,0} and MinLength 0 gives an
            // empty array.
            for (var i = 0; i < MinLength; i++)
            {
                newData.Add(0);
            }
            Data = newData.ToArray();
        }

        public virtual byte[] Parse(byte[] data, ulong index)
        {
            // Asks SubSection for MaxLength bytes starting at index and returns them; Data is left
            // unchanged.
            return ByteUtilities.SubSection(data, index, MaxLength);
        }

        /// <summary>
        /// Appends to Results without clearing, so running it twice adds duplicate entries unless
        /// ClearResults is called first.
        /// </summary>
        public virtual void Test()
        {
            LengthTest();
            OverrideDataEquality();
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            // DataString is evaluated here and again below; the prefix is left off when a
            // placeholder message is shown.
            var zeroXString = DataString == NoDataMessage || DataString == TooLongMessage ? string.Empty : "0x";
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine(string.Format("Start of Field: {0}", FieldName));
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine();
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine(string.Format("Field Name: {0}", FieldName));
            sb.AppendLine(string.Format("Field Length: {0}", Length));
            sb.AppendLine(string.Format("Field Data: {0}{1}", zeroXString, DataString));
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine();
            // The field's results are printed between the data block and the closing banner.
            sb.AppendLine(ResultListFormatter.PrintResults(Results));
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine(string.Format("End of Field: {0}", FieldName));
            sb.AppendLine(StringMarkup.SectionBreak);
            return sb.ToString();
        }

        public virtual XmlElement ToXmlElement(XmlDocument doc)
        {
            // Returns an empty element named "Default"; subclasses override this to write their
            // own content.
            return doc.CreateElement("Default");
        }

        private void LengthTest()
        {
            // Records a FIELD-level "Length Check" that compares the actual byte count with
            // MinLength and MaxLength.
            Results.Add(AssertTest.InclusiveRange(eLevel.FIELD, "Length Check", Data.Length, MinLength, MaxLength));
        }

        private void OverrideDataEquality()
        {
            // With no expected bytes, no result is added, so the check is skipped rather than
            // counted as a pass.
            if (OverrideData == null)
                return;
            var overrideString = Hex.NiceHexString(OverrideData);
            var dataString = Hex.NiceHexString(Data);
            uint overrideValue, dataValue;
            // The comparison uses unsigned numeric values, not the bytes one by one; the hex forms
            // appear only in the error text.
            ByteUtilities.UnsignedValue(OverrideData, out overrideValue);
            ByteUtilities.UnsignedValue(Data, out dataValue);
            Results.Add(overrideValue != dataValue ? new Result(eLevel.FIELD, "Override Data Check", eResult.ERROR, string.Format("Override Data ({0}) != Data ({1})", overrideString, dataString)) : new Result(eLevel.FIELD, "Override Data Check", eResult.PASS, string.Empty));
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Subclass helper that takes an explicit length instead of MaxLength.
        /// </summary>
        protected static byte[] Parse(byte[] data, ulong index, ulong length)
        {
            return ByteUtilities.SubSection(data, index, length);
        }

        #endregion
    }
}
