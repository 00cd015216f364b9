#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

#endregion USING DIRECTIVES

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// This is the class that holds binary fields.
    /// </summary>
    /// <seealso cref="TraditionalField" />
    [XmlInclude(typeof(BinaryInformationItem))]
    public class BinaryField : TraditionalField
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryField"/> class.
        /// </summary>
        public BinaryField()
        {
            SubFields = new List<SubField>();
            FieldNumberRaw = new List<byte>();
            RecordTypeRaw = new List<byte>();
            Results = new List<Result>();
            SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
            Structure = eFieldStructure.Binary;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryField"/> class.
        /// </summary>
        /// <param name="data">The data of this field.</param>
        /// <param name="index">The index to look at <c>data</c>.</param>
        /// <param name="fldLengthMin">The minimum amount of bytes for <c>Data</c>.</param>
        /// <param name="fldLengthMax">
        /// The maximum amount of bytes for <c>Data</c>. If this is null, then
        /// variable length is assumed.
        /// </param>
        public BinaryField(IList<byte> data, uint index, uint fldLengthMin, uint? fldLengthMax)
            : this()
        {
            // With a maximum given, exactly that many bytes are taken from index; with none,
            // everything from index to the end is taken. Assigning Data here also creates the
            // single subfield and information item that SetInfoItemExpectedBytes reads next, so
            // these two lines must stay in this order.
            Data = fldLengthMax.HasValue ? data.SubSection(index, fldLengthMax.Value) : data.SubSection(index, uint.MaxValue, true);
            SetInfoItemExpectedBytes(fldLengthMin, fldLengthMax);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryField"/> class.
        /// </summary>
        /// <param name="data">The data of this field.</param>
        public BinaryField(IList<byte> data)
            : this(data, 0, (uint)data.Count(), (uint)data.Count())
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryField"/> class described by
        /// <c>valueDescriptions</c>, which names the field and is what <see cref="Test"/> checks
        /// the bytes against.
        /// </summary>
        /// <param name="data">The data of this field.</param>
        /// <param name="index">The index to look at <c>data</c>.</param>
        /// <param name="length">The number of bytes taken from <c>index</c>.</param>
        /// <param name="valueDescriptions">The description of the field's value.</param>
        public BinaryField(IList<byte> data, uint index, uint length, ValueDescriptions valueDescriptions)
            : this()
        {
            // Set before Data, whose setter copies the mnemonic and condition code into the item.
            ValueDescriptions = valueDescriptions;
            ContentDescription = valueDescriptions.ContentDescription;
            CondCode = valueDescriptions.CondCode;
            Mnemonic = valueDescriptions.Mnemonic;
            FieldNumber = valueDescriptions.FieldNumber;
            RecordType = valueDescriptions.RecordType;
            Data = data.SubSection(index, length);
            SetInfoItemExpectedBytes(length, length);
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets or sets the description of the value; null when the field was not built from one,
        /// and then <see cref="Test"/> adds no value results.
        /// </summary>
        public ValueDescriptions ValueDescriptions { get; set; }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        /// <remarks>
        /// When setting the value, the currently held value will be replaced
        /// (the setter will clear out any previously assigned value up front).
        /// Use the InformationItems property for access to multiple occurrences.
        /// </remarks>
        public virtual byte[] Data
        {
            get
            {
                // Only the first information item of the first subfield is exposed; an empty field
                // reads as a zero-length array rather than null, so Length, Write and the report
                // never see null here.
                return SubFields == null || SubFields.Count == 0 ? new byte[0] : SubFields[0].InformationItems[0].Data;
            }
            set
            {
                // The subfield and its item are created lazily on first assignment, copying the
                // field's mnemonic, condition code, field number and record type at that moment;
                // later changes to those properties are not pushed into the existing item.
                if (SubFields.Count == 0)
                {
                    var bi = new BinaryInformationItem {Mnemonic = Mnemonic, CondCode = CondCode};

                    var sf = new SubField(bi) {ParentFieldNumber = bi.ParentFieldNumber = FieldNumber, ParentRecordType = bi.ParentRecordType = RecordType};

                    SubFields.Add(sf);
                }
                // Replaces the held bytes of the first item; any further items or subfields are
                // left as they are.
                SubFields[0].InformationItems[0].Data = value;
            }
        }

        /// <summary>
        /// Gets or sets the data string. This is the string representation of the Data property.
        /// </summary>
        /// <value>The data string.</value>
        public virtual string DataString
        {
            get { return Data.NiceHexString(); }
            set
            {
                // Same lazy creation as the Data setter, so either property may be assigned first.
                if (SubFields.Count == 0)
                {
                    var bi = new BinaryInformationItem { Mnemonic = Mnemonic, CondCode = CondCode };

                    var sf = new SubField(bi) { ParentFieldNumber = bi.ParentFieldNumber = FieldNumber, ParentRecordType = bi.ParentRecordType = RecordType };

                    SubFields.Add(sf);
                }
                // The hex text is converted back to bytes, so DataString round-trips with the hex
                // shown by the getter.
                SubFields[0].InformationItems[0].Data = value.HexStringToByteArray();
            }
        }

        /// <summary>
        /// Gets the length of the data or value in bytes.
        /// </summary>
        /// <value>The length.</value>
        public override uint Length
        {
            get { return (uint)Data.Length; }
        }

        /// <summary>
        /// Gets or sets the overall result of this object. The setter is not
        /// implemented.
        /// </summary>
        /// <value>The overall result.</value>
        public override eOverallResult OverallResult
        {
            get
            {
                // Only Error and CriticalError count as failure; warnings and messages still give
                // Pass, and an empty result list gives Pass. ToList snapshots the list before
                // querying.
                return (from result in Results.ToList()
                    where result.Results == eResult.Critical || result.Results == eResult.Error
                    select result).Any() ? eOverallResult.Fail : eOverallResult.Pass;
            }
            // ReSharper disable UnusedParameter.Local
            // ReSharper disable ValueParameterNotUsed
            set
            // ReSharper restore ValueParameterNotUsed
            // ReSharper restore UnusedParameter.Local
            { }
        }

        /// <summary>
        /// Gets a value indicating whether this is a proper shape field.
        /// </summary>
        /// <value><c>true</c> if proper shape; otherwise, <c>false</c>.</value>
        /// <remarks>This property is included for compatibility.</remarks>
        public override bool ProperShape
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the total critical errors results.
        /// </summary>
        /// <value>The total critical errors results.</value>
        public override int TotalCriticalErrorResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical); }
        }

        /// <summary>
        /// Gets the total errors results.
        /// </summary>
        /// <value>The total errors results.</value>
        public override int TotalErrorResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Error); }
        }

        /// <summary>
        /// Gets the total messages results.
        /// </summary>
        /// <value>The total messages results.</value>
        public override int TotalMessageResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Message); }
        }

        /// <summary>
        /// Gets the total passes results.
        /// </summary>
        /// <value>The total passes results.</value>
        public override int TotalPassResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok); }
        }

        /// <summary>
        /// Gets the total warnings results.
        /// </summary>
        /// <value>The total warnings results.</value>
        public override int TotalWarningResults
        {
            get { return ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning); }
        }

        #endregion PROPERTIES

        #region INTERFACE CONTRACT IMPLEMENTATIONS

        /// <summary>
        /// Gets a value indicating whether this instance has leading or trailing
        /// white space. This method is included here for compatibility reasons:
        /// it will never return true.
        /// </summary>
        public bool HasLeadingOrTrailingWhiteSpace
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a value (non-zero
        /// length). This method is included here for compatibility reasons.
        /// </summary>
        public bool HasValue
        {
            get
            {
                // Non-zero when Data holds at least one byte; an empty field reports no value.
                return GetValueLength() > 0;
            }
        }

        /// <summary>
        /// Gets the raw byte representation of the value.
        /// </summary>
        public byte[] RawBytes
        {
            get
            {
                return Data;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="BinaryField"/>
        /// has value containing no leading zero numbers.
        /// This method is included here for compatibility reasons:
        /// it will always return false.
        /// </summary>
        /// <value>
        ///   <c>true</c> if value contains no leading zero numbers;
        ///   otherwise, <c>false</c>.
        /// </value>
        public bool ValueContainsNoLeadingZeroNumbers
        {
            get { return false; }
        }

        #endregion INTERFACE CONTRACT IMPLEMENTATIONS

        #region INHERITANCE OVERRIDES

        #region METHODS

        /// <summary>
        /// Gathers the results of this object and returns them into a string.
        /// </summary>
        /// <param name="errorsOnly">if set to <c>true</c> [errors only].</param>
        /// <returns>The results in string format.</returns>
        public override string PrintResults(bool errorsOnly)
        {
            return ResultsFormatter.PrintResults(Results, errorsOnly, "Field Level Results", false);
        }

        /// <summary>
        /// This method will take the current data and output a string
        /// representation of the data.
        /// </summary>
        /// <returns>A string value representing all the blob data.</returns>
        public override String PrintResultsReport()
        {
            return PrintResultsReport(false);
        }

        /// <summary>
        /// This method will take the current data and output a string
        /// representation of the data.
        /// </summary>
        /// <param name="errorsOnly">if set to <c>true</c> [errors only].</param>
        /// <returns>string</returns>
        public override String PrintResultsReport(bool errorsOnly)
        {
            // Collects only Error and CriticalError results, which decide whether an errors-only
            // report has anything to show.
            var nonPasses = ((from result in Results where result.Results == eResult.Error || result.Results == eResult.Critical select result).ToList());

            if (errorsOnly)
            {
                // In errors-only mode a field with no errors or critical errors produces an empty
                // string instead of a report with a header and no entries.
                if (!(from result in nonPasses.ToList() select result).Any())
                {
                    return string.Empty;
                }
            }

            var retVal = new StringBuilder();

            retVal.AppendLine(Title);
            retVal.AppendLine(StringMarkup.SoftBreak);
            retVal.AppendLine();

            // Word wrapping of the data is not implemented.
            retVal.AppendLine(Data.Length < SharedConstants.MaxDataByteDisplayLength
                ? string.Format("Data: |{0}|", Data.NiceHexString())
                : string.Format("(Data too long to display - {0} bytes)", Data.Length));
            // AppendLine of a newline string leaves two line breaks, giving a blank line before
            // the results.
            retVal.AppendLine(Environment.NewLine);

            retVal.AppendLine(PrintResults(errorsOnly));
            retVal.AppendLine(StringMarkup.SoftBreak);

            return retVal.ToString();
        }

        /// <summary>
        /// Writes the data and associated structure to a byte array in preparation
        /// for writing out to file.
        /// </summary>
        /// <returns>
        /// The data and associated structure in a byte array.
        /// </returns>
        public override List<byte> Write()
        {
            // Only the raw bytes are written; no field number, separator or length prefix is added
            // here.
            return Data.ToList();
        }

        /// <summary>
        /// Tests the byte count and the value against <see cref="ValueDescriptions"/>, when the
        /// field has one. Complex value tests are left to the field's own class.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (ValueDescriptions == null)
            {
                return;
            }
            var charFormat = ValueDescriptions.CharFormat;
            var min = charFormat.CharCountMin.ToString(CultureInfo.InvariantCulture);
            // No maximum: at least the minimum; equal bounds: exactly that count; else the range.
            ValueTest countTest = charFormat.CharCountMax == null ? new GreaterThan(min, true)
                : charFormat.CharCountMin == charFormat.CharCountMax ? new Equals(min)
                : (ValueTest)new InclusiveRange(min, charFormat.CharCountMax.ToString());
            Results.Add(countTest.ValidCharCount(TestNameFormat("ByteCount"), Length.ToString(CultureInfo.InvariantCulture), "byte length"));
            if (!(ValueDescriptions.ValueConstraints.ValueTest is Complex))
            {
                Results.Add(ValueDescriptions.ValueConstraints.ValueTest.ValidValue(TestNameFormat("Value"), GetValueString(), ValueDescriptions.ValueConstraints.ValueType));
            }
        }

        #endregion METHODS

        #endregion INHERITANCE OVERRIDES

        #region NEW METHODS, FUNCTIONS AND SUBROUTINES

        #region METHODS

        /// <summary>
        /// Gets the value as a double.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="allowWhiteSpace">Indicates whether white space padding should be ignored. This option
        /// is ignored as part of this implementation.</param>
        /// <returns>
        ///  <c>true</c> if the value is successfully converted; otherwise, <c>false</c>.
        /// </returns>
        public bool GetValueDouble(out double value, bool allowWhiteSpace)
        {
            // The allowWhiteSpace flag has no effect because binary data carries no text padding.
            return Data.DoubleValue(out value);
        }

        /// <summary>
        /// Gets the length of the value, in bytes.
        /// </summary>
        /// <param name="preserveWhiteSpace">if set to <c>true</c> [preserve white space].</param>
        /// <returns>The length in bytes.</returns>
        public uint GetValueLength(bool preserveWhiteSpace = false)
        {
            return Length;
        }

        /// <summary>
        /// Gets the value as a string.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        /// The value in string format
        /// </returns>
        public string GetValueString(eValueType type)
        {
            // Each numeric conversion falls back to the bytes as hex text when the bytes cannot be
            // converted, so a string is always returned.
            switch (type)
            {
                case eValueType.Integer:
                    int value;
                    // Integer values are read as signed; the invariant culture keeps the digits
                    // independent of the machine's locale.
                    return Data.SignedValue(out value) ? value.ToString(CultureInfo.InvariantCulture) : Data.ByteArrayToHexString("");
                case eValueType.PositiveInteger:
                // Positive and non-negative types share the unsigned conversion, so a zero value
                // is not rejected here for PositiveInteger.
                case eValueType.NonNegativeInteger:
                    uint value2;
                    return Data.UnsignedValue(out value2) ? value2.ToString(CultureInfo.InvariantCulture) : Data.ByteArrayToHexString("");
                case eValueType.Decimal:
                    double value3;
                    return Data.DoubleValue(out value3) ? value3.ToString(CultureInfo.InvariantCulture) : Data.ByteArrayToHexString("");
                default:
                    // Types with no numeric meaning are always shown as hex text with no separator
                    // between bytes.
                    return Data.ByteArrayToHexString("");
            }
        }

        /// <summary>
        /// Gets the value as a string of the value type its description gives; without a
        /// description the bytes are read as a non-negative integer.
        /// </summary>
        /// <param name="allowWhiteSpace">Ignored; binary data carries no text padding.</param>
        /// <returns>The value in string format.</returns>
        public string GetValueString(bool allowWhiteSpace = true)
        {
            return GetValueString(ValueDescriptions == null ? eValueType.NonNegativeInteger : ValueDescriptions.ValueConstraints.ValueType);
        }

        /// <summary>
        /// Gets the value as an unsigned integer.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="allowWhiteSpace">Indicates whether white space padding should be ignored. This option
        /// is ignored as part of this implementation.</param>
        /// <returns>
        ///   <c>true</c> if value successfully converted; otherwise, <c>false</c>.
        /// </returns>
        public bool GetValueUint(out uint value, bool allowWhiteSpace)
        {
            // The allowWhiteSpace flag has no effect for binary data.
            return Data.UnsignedValue(out value);
        }

        /// <summary>
        /// Sets the info item expected bytes.
        /// </summary>
        /// <param name="numberExpectedBytesMin">The number expected minimum bytes.</param>
        /// <param name="numberExpectedBytesMax">The number expected maximum bytes.</param>
        protected void SetInfoItemExpectedBytes(uint numberExpectedBytesMin, uint? numberExpectedBytesMax)
        {
            // Assumes Data has already been assigned, since SubFields[0] only exists after the
            // Data or DataString setter has run; calling this on a field built with the
            // parameterless constructor would fail on the empty list.
            var informationItem = SubFields[0].InformationItems[0] as BinaryInformationItem;
            // Only a BinaryInformationItem carries expected byte counts; any other item type is
            // left untouched.
            if (informationItem != null)
            {
                informationItem.NumberOfExpectedBytesMin = numberExpectedBytesMin;
                informationItem.NumberOfExpectedBytesMax = numberExpectedBytesMax;
            }
        }

        #endregion METHODS

        #endregion NEW METHODS, FUNCTIONS AND SUBROUTINES
    }
}
