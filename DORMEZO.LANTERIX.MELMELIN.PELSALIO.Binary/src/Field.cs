using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

/// <summary>
/// Base class for all binary defined fields in various formats.  Includes support for bytes long data fields
/// and meta data for interpreting the various data fields.
/// 
/// The Field class uses 32-bit intergers when a standard C/C++ int is used in the specified design of PELSALIO software.  External to this sytem these
/// should be expected to occur as 64 bit unsigned integers.
/// </summary>
public class Field : IField
{
    /// <summary>
    /// Max data field size in Field. getDataString() for anything larger than this max size it returns the
    /// long string message.
    /// </summary>
    private const int MaxSizeToDisplay = 200;

    /// <summary>
    /// Used when the field has zero length
    /// </summary>
    private const string NoDataMessage = "No Data Present";

    /// <summary>
    /// Used when the fields data is too long to be displayed
    /// </summary>
    private const string TooLongMessage = "Data Too Long to Display";

    /// <summary>
    /// Raw Bytes Supplied for Wrapping 
    /// </summary>
    private byte[] _data;

    /// <summary>
    /// Constructor
    /// </summary>
    public Field()
    {
        // Starts empty so the result counters read zero and Test can append to it.
        Results = [];
        // Starts as an empty array so DataString reports no data and Length reads 0 before
        // anything is parsed.
        _data = [];
    }

    #region Events
    /// <inheritdoc />
    public event PropertyChangedEventHandler? PropertyChanged;
    #endregion

    #region Properties
    /// <summary>
    /// The raw data bytes
    /// </summary>
    public byte[] Data
    {
        get => _data;
        set
        {
            // Reference comparison, not content: assigning the same array instance after changing
            // its bytes raises no events, so call RefreshComputedProperties in that case. A
            // different array with equal bytes still raises every event below.
            if (_data != value)
            {
                _data = value;
                OnPropertyChanged(nameof(Data));
                OnPropertyChanged(nameof(DataString));
                OnPropertyChanged(nameof(DataValueContext));
                OnPropertyChanged(nameof(Length));
                OnPropertyChanged(nameof(Title));
            }
        }
    }

    /// <summary>
    /// Return a hex string value of the data byte array. 
    /// </summary>
    public virtual string DataString
    {
        get
        {
            if (_data is { Length: > 0 })
            {
                // Image fields always show the too-long message, whatever their size. The limit is
                // exclusive, so 199 bytes print as hex and 200 bytes print the message.
                if (SpecialType != eSpecial.Image && _data.Length < MaxSizeToDisplay)
                {
                    return Hex.ByteArrayToHexString(_data);
                }

                return TooLongMessage;
            }

            return NoDataMessage;
        }
        set
        {
            byte[] bytes = Hex.HexStringToByteArray(value);
            // Only differing content replaces Data. Without this check, every parse of the same
            // hex text would install a new array and raise all change events.
            if (!_data.SequenceEqual(bytes))
            {
                Data = bytes;
            }
        }
    }

    /// <summary>
    /// Gets the context surrounding the data's current value.  E.g. for Image Types the image quality of the fingerprint, the image code.
    /// By Default does nothing.
    /// </summary>
    public virtual string DataValueContext
    {
        // The base class has no context, and the setter discards whatever it is given.
        get => string.Empty;
        set => _ = value;
    }

    /// <summary>
    /// Gets/Sets the name of the field
    /// </summary>
    public string FieldName { get; set; }

    /// <summary>
    /// The total number of bytes in the field (same as byte[] length field if fixed length byte array).
    /// </summary>
    public ulong Length { get => (ulong)(_data?.Length ?? 0); set => _ = value; }

    /// <summary>
    /// Returns the Data field including any padding
    /// </summary>
    public ulong LongValue
    {
        get
        {
            // The helper's return value is ignored, so the property returns whatever the out value
            // holds, even if conversion does not succeed.
            ByteUtilities.ULongValue(_data, out var value);
            return value;
        }
        set => _ = value;
    }

    /// <summary>
    /// Used to determine valid values for the number of bytes in the data field.
    /// </summary>
    public uint MaxLength { get; set; }

    /// <summary>
    /// Used to determine valid values for the number of bytes in the data field.
    /// </summary>
    public uint MinLength { get; set; }

    /// <summary>
    /// Returns the common name of the field to identify it in exception message printing
    /// </summary>
    public string Name => FieldName;

    /// <summary>
    /// Complete data bytes of the field without any leading or trailing zeros.  Padding that cannot be removed (in the middle of the data,
    /// that could cause negative numbers) is not removed.
    /// </summary>
    public uint NumericValue
    {
        get
        {
            // As with LongValue, the helper's return value is ignored and only the out value is
            // returned.
            ByteUtilities.UnsignedValue(_data, out var value);
            return value;
        }
        set => _ = value;
    }

    /// <summary>
    /// Result generated from the currently associated tests.  Rolled up across 
    /// all Format usage (auxiliary, peripheral, other, files).
    /// </summary>
    public eOverallResult OverallResult { get => OverallResultThisOnly; set => _ = value; }

    /// <summary>
    /// OverallResult for property only, rolled up from test results on this object.
    /// </summary>
    public eOverallResult OverallResultThisOnly { get => ResultMapper.MapToOverallResult(Results); set => _ = value; }

    /// <summary>
    /// The total number of bytes in the field (same as byte[] length field if fixed length byte array) if we intend on replacing the value.
    /// </summary>
    public byte[] OverrideData { get; set; }

    /// <summary>
    /// The Hex string of the override data, if set.
    /// </summary>
    public string OverrideString
    {
        get => Hex.ByteArrayToHexString(OverrideData);
        set => OverrideData = Hex.HexStringToByteArray(value);
    }

    /// <summary>
    /// Log of exceptions.  Not logging, just stored
    /// </summary>
    public List<Result> Results { get; set; }

    /// <summary>
    /// Used for testing fields and determing whether or not there's a special type
    /// </summary>
    public eSpecial SpecialType { get; set; }

    /// <summary>
    /// The start index of the field in the parent list.
    /// </summary>
    public ulong StartIdx { get; set; }

    /// <summary>
    /// Custom Title Text -- Used for UI Display
    /// </summary>
    public string Title
    {
        get
        {
            // Plural only when Length is not 1. For example, "Name (1 byte long)", "Name (0 bytes
            // long)" and "Name (3 bytes long)".
            var text = Length == 1 ? string.Empty : "s";
            return $"{FieldName} ({Length} byte{text} long)";
        }
    }

    /// <summary>
    /// Total number of Critical results stored in field.Results across all Format usage, auxiliary, peripheral
    /// </summary>
    public virtual int TotalCriticalResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical);

    /// <summary>
    /// Total number of Error results stored in field.Results across all Format usage, auxiliary, peripheral
    /// </summary>
    public virtual int TotalErrorResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Error);

    /// <summary>
    /// Total number of Message results stored in field.Results across all Format usage, auxiliary, peripheral
    /// </summary>
    public virtual int TotalMessageResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Message);

    /// <summary>
    /// Total number of Pass results stored in field.Results across all Format usage, auxiliary, peripheral
    /// </summary>
    public virtual int TotalPassResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok);

    /// <summary>
    /// Total number of Warning results stored in field.Results across all Format usage, auxiliary, peripheral
    /// </summary>
    public virtual int TotalWarningResults => ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning);
    #endregion

    #region Public Methods
    /// <summary>
    /// Attempt's to repair the data field for a general defect.
    /// </summary>
    public virtual void AutoFix()
    {
        // Implement in derived classes
    }

    /// <summary>
    /// Clears the results for the field.
    /// </summary>
    public void ClearResults()
    {
        Results.Clear();
    }

    /// <summary>
    /// Provides a standard template as defined in the standard.
    /// </summary>
    public virtual void GetTemplate()
    {
        List<byte> data = [];
        // Builds MinLength zero bytes. For example, MinLength 4 gives 00 00 00 00, and MinLength 0
        // gives an empty array. Assigning a new array always raises the change events.
        for (var i = 0; i < MinLength; i++)
        {
            data.Add(0);
        }

        Data = [.. data];
    }

    /// <summary>
    /// Parse method that populates <see cref="StartIdx"/> and returns the data for the <see cref="Field"/>.
    /// </summary>
    /// <param name="data">The raw data to parse</param>
    /// <param name="index">The starting index of the raw data</param>
    /// <returns>
    /// The subsection of raw data representing the field
    /// </returns>
    public byte[] Parse(byte[] data, ulong index)
    {
        StartIdx = index;
        // Always takes MaxLength bytes from index, so it suits fixed-length fields. Use the
        // protected overload for other lengths. StartIdx is set here, but Data is left alone; the
        // caller assigns the returned bytes.
        return ByteUtilities.SubSection(data, index, MaxLength);
    }

    /// <summary>
    /// Refresh all computed properties to force them to be recalculated.
    /// </summary>
    public void RefreshComputedProperties()
    {
        // Unlike the Data setter, this also covers NumericValue and LongValue and leaves out Data
        // itself.
        OnPropertyChanged(nameof(DataString));
        OnPropertyChanged(nameof(DataValueContext));
        OnPropertyChanged(nameof(Length));
        OnPropertyChanged(nameof(Title));
        OnPropertyChanged(nameof(NumericValue));
        OnPropertyChanged(nameof(LongValue));
    }

    /// <summary>
    /// Main processor method to drive validation for the field.
    /// </summary>
    public virtual void Test()
    {
        // Results are appended, never replaced. Running Test twice without ClearResults doubles
        // every count and can change OverallResultThisOnly.
        LengthTest();

        // The override check runs only when an override has been supplied. Otherwise no result is
        // recorded for it.
        if (OverrideData != null)
        {
            OverrideDataEquality();
        }
    }

    /// <summary>
    /// To friendly display string.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new();

        // The "0x" prefix is added only when DataString holds real hex, not one of the two
        // placeholder messages. A derived DataString that returns other text still gets the
        // prefix.
        var dataString = string.Equals(DataString, NoDataMessage, StringComparison.OrdinalIgnoreCase) ||
                         string.Equals(DataString, TooLongMessage, StringComparison.OrdinalIgnoreCase)
            ? string.Empty
            : "0x";

        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"Start of Field: {FieldName}");
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine();
        sb.AppendLine(StringMarkup.SoftBreak);
        sb.AppendLine($"Field Name: {FieldName}");
        sb.AppendLine($"Field Length: {Length}");
        sb.AppendLine($"Field Data: {dataString}{DataString}");
        sb.AppendLine(StringMarkup.SoftBreak);
        sb.AppendLine();
        sb.AppendLine(new ResultListFormatter().PrintResults(Results, false, null, true));
        sb.AppendLine(StringMarkup.SectionBreak);
        sb.AppendLine($"End of Field: {FieldName}");
        sb.AppendLine(StringMarkup.SectionBreak);
        
        return sb.ToString();
    }

    /// <summary>
    /// Method used to serialize the fields data to an Xml Fragment
    /// </summary>
    /// <returns>
    /// An XElement, i.e. an Xml Fragment
    /// </returns>
    public virtual XElement ToXElement() => new("Default");
    #endregion

    #region Protected Methods
    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Property name.</param>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // With no subscribers this does nothing.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Parse method that populates <see cref="StartIdx"/> and returns the data for the <see cref="Field"/> for a fixed
    /// length.
    /// </summary>
    /// <param name="data">The raw data to parse</param>
    /// <param name="index">The starting index of the raw data</param>
    /// <param name="length">The length of the subsection</param>
    /// <returns>
    /// The subsection of raw data representing the field
    /// </returns>
    protected byte[] Parse(byte[] data, ulong index, ulong length)
    {
        // Records where the field starts before slicing, so StartIdx is set even if the slice
        // comes back shorter than length.
        StartIdx = index;
        return ByteUtilities.SubSection(data, index, length);
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Performs the length test.
    /// </summary>
    private void LengthTest()
    {
        // Both bounds are inclusive. With MinLength 2 and MaxLength 4, lengths 2, 3 and 4 pass,
        // and lengths 1 and 5 do not.
        Results.Add(AssertTest.InclusiveRange(eLevel.L2, "Length Check", Data.Length, MinLength, MaxLength));
    }

    /// <summary>
    /// Performs the check of the override data.  If the values wanted to be replaced
    /// differ from the ones contained in the data possibly because an attempt to auto fix
    /// has previously failed or for testing.
    /// </summary>
    private void OverrideDataEquality()
    {
        if (OverrideData == null)
        {
            return;
        }

        var expected = Hex.NiceHexString(OverrideData);
        var calculated = Hex.NiceHexString(_data);

        // The check compares the numeric values of both arrays, not their bytes. The hex strings
        // above only feed the failure message.
        _ = ByteUtilities.UnsignedValue(OverrideData, out var overrideValue);
        _ = ByteUtilities.UnsignedValue(_data, out var value);
        Results.Add(overrideValue != value
            ? new Result(eLevel.L2, "Override Data Check", eResult.Error,
                $"Override Data ({expected}) != Data ({calculated})")
            : new Result(eLevel.L2, "Override Data Check", eResult.Ok, ""));
    }
    #endregion
}
