using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// Lets the XML serializer handle the Result objects held in the Results list.
    /// </summary>
    [XmlInclude(typeof (Result))]
    public class InformationItem : IInformationItem, IReportStats, ITestable, IHasValue
    {
        /// <summary>
        /// Placeholder text for a field number, mnemonic or record type that is not known.
        /// </summary>
        protected const string MissingFldNum = "???";
        protected const string MissingMnemonic = "???";
        protected const string MissingRecType = "?";
        private eCondition _condCode;
        private byte[] _data;
        private string _contentDescription;
        private string _mnemonic;
        private uint _parentRecordType;
        private uint _parentFieldNumber;
        private CharacterEncoding.eCharacterEncoding _specifiedCharacterEncoding;
        [XmlIgnore]
        protected List<Result> ResultsList = new List<Result>();
        [XmlIgnore]
        protected HasValueUtil ValueUtils = new HasValueUtil();

        /// <summary>
        /// Parameterless constructor for serialization. Data stays null here, so Length reports 0
        /// until data is set.
        /// </summary>
        public InformationItem()
      {
        Results = new List<Result>();
        Mnemonic = string.Empty;
        ContentDescription = "Data";
      }

      public InformationItem(byte[] data)
      {
        Data = data;
        Results = new List<Result>();
        Mnemonic = string.Empty;
        ContentDescription = "Data";
      }

      /// <summary>
      /// Copies only the data and the parent record and field numbers. Mnemonic, description,
      /// condition code and encoding keep their defaults, so callers must set them afterwards.
      /// </summary>
      public InformationItem(IInformationItem ii)
      {
        Results = new List<Result>();
        Data = ii.Data;
        ParentRecordType = ii.ParentRecordType;
        ParentFieldNumber = ii.ParentFieldNumber;
      }

      /// <summary>
      /// Subclasses return false when the content cannot be shown as text, as BinaryInformationItem
      /// does.
      /// </summary>
      public virtual bool IsDisplayable
      {
        get { return true; }
      }

        #region IReportStats Members

        [XmlIgnore]
        public int TotalPassResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok); }
        }

        [XmlIgnore]
        public int TotalErrorResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Error); }
        }

        [XmlIgnore]
        public int TotalCriticalErrorResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical); }
        }

        [XmlIgnore]
        public int TotalMessageResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Message); }
        }

        [XmlIgnore]
        public int TotalWarningResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning); }
        }

        [XmlIgnore]
        public bool HasResults
        {
            // Goes through the Results getter, so an absent Optional or Dependent item counts as
            // having one Pass result.
            get { return Results != null && Results.Any(); }
        }

        #endregion

        #region IInformationItem Members

        /// <summary>
        ///   Condition code enumeration.
        ///   <para> correlates to C - Condition Code from c# table </para>
        /// </summary>
        public eCondition CondCode
        {
            get { return _condCode; }
            set { _condCode = value; }
        }

        /// <summary>
        ///   The byte data.  The serializer ignores this property, using DataString instead.
        /// </summary>
        [XmlIgnore]
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        ///   The string version of the data
        /// <para> correlates to K - Data from c# table </para>
        /// </summary>
        public virtual string DataString
        {
            // Serialization reads the display form from ToString, so data longer than the display
            // limit does not round-trip through this property.
            get { return ToString(); }
            // Converts the text to bytes using SpecifiedCharacterEncoding, so the encoding must be
            // set before this runs during deserialization.
            set
            {
                var valueCharacterEncoder = new ValueEncoder();
                byte[] encodedBytes;
                valueCharacterEncoder.StringToEncodedBytes(value, SpecifiedCharacterEncoding, out encodedBytes);
                Data = encodedBytes;
            }
        }

        /// <summary>
        ///   The description of the content
        /// <para> correlates to D - Information Type from c# table </para>
        /// </summary>
        public string ContentDescription
        {
            get { return _contentDescription; }
            set { _contentDescription = value; }
        }

        /// <summary>
        ///   Display: *.010: 3 ???
        /// </summary>
        [XmlIgnore]
        public string Title
        {
            get
            {
                // For example, record type 2 and field 5 with mnemonic "IDC" give "2.005: Data
                // (IDC)". The field number is zero-padded to three digits.
                return string.Format("{0}.{1:000}: {2} {3}", ParentRecordType, ParentFieldNumber, ContentDescription,
                                     Mnemonic == string.Empty ? string.Empty : string.Format("({0})", Mnemonic));
            }
        }

        /// <summary>
        ///   The length of the information item
        /// </summary>
        public uint Length
        {
            get { return (uint) (Data == null ? 0 : Data.Length); }
        }

        /// <summary>
        ///   The mnemonic for the element
        /// <para> correlates to S - Information Item Mnemonic from c# table </para>
        /// </summary>
        public string Mnemonic
        {
            get { return _mnemonic; }
            set { _mnemonic = value; }
        }

        /// <summary>
        ///   The formatting type (record type)
        /// </summary>
        public uint ParentRecordType
        {
            get { return _parentRecordType; }
            set { _parentRecordType = value; }
        }

        /// <summary>
        ///   The formatting type (field number)
        /// </summary>
        public uint ParentFieldNumber
        {
            get { return _parentFieldNumber; }
            set { _parentFieldNumber = value; }
        }

        /// <summary>
        ///   The character IO of the information item
        /// </summary>
        public CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding
        {
            get { return _specifiedCharacterEncoding; }
            set { _specifiedCharacterEncoding = value; }
        }

        public eOverallResult OverallResult
        {
            get
            {
                // Only Critical and Error results make the item fail. Warnings and messages still
                // pass. An item with no results passes.
                if ((from result in Results.ToList()
                     where result.Results == eResult.Critical || result.Results == eResult.Error
                     select result).Any())
                {
                    return eOverallResult.Fail;
                }

                return eOverallResult.Pass;
            }
        }

        public eOverallResult OverallResultThisOnly
        {
            get { return ResultMapper.MapToOverallResult(Results); }
        }

        /// <summary>
        ///   Algorithm results
        /// </summary>
        public List<Result> Results
        {
            get
            {
                // Null data counts as empty, so an absent Optional or Dependent item gets the
                // "not present" Pass result.
                if (!(CondCode == eCondition.Optional || CondCode == eCondition.Dependent) || Length != 0)
                {
                    return ResultsList;
                }

                // An absent Optional or Dependent item gets a new single-Pass list on every read.
                // Anything added to that returned list is lost, and calling Clear on it does not
                // touch the stored list.
                return new List<Result>
                {
                    new Result(eLevel.L1, string.Format("{0}-{1}", TestTitle, CondCode), eResult.Ok,
                               string.Format("{0} information item is not present", CondCode))
                };
            }
            set
            {
                // For an absent Optional or Dependent item, the stored list is replaced with the
                // "not present" Pass result before the new values are appended.
                if ((CondCode == eCondition.Optional || CondCode == eCondition.Dependent) && Length == 0)
                {
                    ResultsList = new List<Result>
                    {
                        new Result(eLevel.L1, string.Format("{0}-{1}", TestTitle, CondCode), eResult.Ok,
                                   string.Format("{0} information item is not present", CondCode))
                    };
                }

                // Setting this property appends to the stored list and never replaces it, unless
                // the branch above has just reset it. Assigning an empty list therefore does not
                // clear earlier results.
                ResultsList.AddRange(value);
            }
        }

        /// <summary>
        ///   Return the raw bytes associated with this object
        /// </summary>
        /// <returns> Raw bytes </returns>
        [XmlIgnore]
        public byte[] RawBytes
        {
            get { return Data; }
        }

        /// <summary>
        ///   Does the <see cref="IInformationItem"/> contain leading or trailing whitespace
        /// </summary>
        /// <remarks>This property is somewhat heavy because multiple encoding types need to be checked.  ex: UTF, Extended ASCII</remarks>
        /// <returns> True if leading or trailing whitespace present </returns>
        public bool HasLeadingOrTrailingWhiteSpace
        {
            get { return ValueUtils.HasLeadingOrTrailingWhiteSpace(this); }
        }

        /// <summary>
        ///   Does the <see cref="IInformationItem"/> contain a value
        /// </summary>
        /// <remarks>This property is somewhat heavy because multiple encoding types need to be checked.  ex: UTF, Extended ASCII</remarks>
        /// <returns> True if contains value - even whitespace counts</returns>
        public bool HasValue
        {
            get { return ValueUtils.HasValue(this); }
        }

        /// <summary>
        ///   Does the <see cref="IInformationItem.DataString"/> contain no leading zeroes
        /// </summary>
        /// <remarks>This property is somewhat heavy because multiple encoding types need to be checked.  ex: UTF, Extended ASCII</remarks>
        /// <returns> True if contains no leading zeroes</returns>
        public bool ValueContainsNoLeadingZeroNumbers
        {
            get { return ValueUtils.ValueContainsNoLeadingZeroNumbers(this); }
        }

        #endregion

        #region ITestable Members

        [XmlIgnore]
        public virtual string TestTitle
        {
            get
            {
                // Builds the test id, for example "2.005-IDC", or "2.005" when there is no
                // mnemonic.
                return string.Format("{0}.{1:000}{2}", ParentRecordType, ParentFieldNumber,
                                     Mnemonic == string.Empty ? string.Empty : "-" + Mnemonic);
            }
        }

        public virtual string TestNameFormat(string testName, string testPrefix = null)
        {
            // For example, with prefix "X", title "2.005-IDC" and test name "Len", this gives
            // "X-2.005-IDC-Len".
            var prefix = testPrefix == null ? string.Empty : string.Format("{0}-", testPrefix);

            return string.Format("{0}{1}-{2}", prefix, TestTitle, testName);
        }

        /// <summary>
        /// Each child need to override and populate this method with Record specific test methods if need be
        /// </summary>
        public virtual void Test()
        {
        }

        #endregion

        #region IHasValue Members

        /// <summary>
        ///   Return the <see cref="DataString" /> as a string
        /// </summary>
        /// <param name="allowWhiteSpace"> Allow whitespace to be returned (trimmed) as well </param>
        /// <returns> Value as string or null if empty </returns>
        public string GetValueString(bool allowWhiteSpace = true)
        {
            return ValueUtils.GetValueString(this, allowWhiteSpace);
        }

        /// <summary>
        ///   Return the length of the value (not including leading and trailing whitespace)
        /// </summary>
        /// <returns> Length </returns>
        public uint GetValueLength(bool preserveWhiteSpace = true)
        {
            return ValueUtils.GetValueLength(this, preserveWhiteSpace);
        }

        public bool GetValueUint(out uint uintValue, bool preserveWhiteSpace = true)
        {
            return ValueUtils.GetValueUint(this, out uintValue, preserveWhiteSpace);
        }

        public bool GetValueDouble(out double doubleValue, bool preserveWhiteSpace = true)
        {
            return ValueUtils.GetValueDouble(this, out doubleValue, preserveWhiteSpace);
        }

        public bool GetValueInt(out int intValue, bool preserveWhiteSpace = true)
        {
            return ValueUtils.GetValueInt(this, out intValue, preserveWhiteSpace);
        }

        #endregion

        public string PrintResults()
        {
            return PrintResults(false);
        }

        public string PrintResults(bool errorsOnly)
        {
            return ResultsFormatter.PrintResults(Results, errorsOnly);
        }

        public string PrintResultsReport()
        {
            return PrintResultsReport(false);
        }

        public string PrintResultsReport(bool errorsOnly)
        {
            // The pipes around the data mark its edges, so leading or trailing whitespace can be
            // seen in the report.
            var sb = new StringBuilder(string.Format("{0} {1}: |{2}|", Mnemonic, ContentDescription, DataString));
            sb.AppendLine(PrintResults(errorsOnly));

            return sb.ToString();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Empty data and data over the display limit both give a fixed message instead of the
            // value. DataString reads this text back, so these messages become the serialized
            // data.
            if (Data.IsNullOrEmpty())
            {
                sb.Append("Data was Empty");
            }
            else if (Data.Length <= SharedConstants.MaxDataByteDisplayLength)
            {
                sb.Append(GetValueString());
            }
            else
            {
                sb.Append(string.Format("(Data too long to display - {0} bytes)", Data.Length));
            }

            return sb.ToString();
        }

        [XmlIgnore]
        public virtual ResultListFormatter ResultsFormatter
        {
            // A new formatter is created on each read. Subclasses can override this to change how
            // results are printed.
            get { return new ResultListFormatter(); }
        }
    }
}
