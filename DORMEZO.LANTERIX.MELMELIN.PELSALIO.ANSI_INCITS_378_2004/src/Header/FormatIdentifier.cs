  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
  {
    /// <summary>
    /// Four-byte format identifier. It must match the big-endian form exactly and must not appear
    /// in the byte-reversed form.
    /// </summary>
    public class FormatIdentifier : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for FormatIdentifier
      /// </summary>
      public FormatIdentifier()
      {
        FieldName = "Format Identifier";
        MinLength = 4;
        MaxLength = 4;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for FormatIdentifier, that includes the data
      /// </summary>
      public FormatIdentifier(byte[] data, ulong index)
        : this()
      {
        Data = Parse(data, index);
      }

      /// <summary>
      /// Override the Test Method to perform the field specific testing
      /// </summary>
      public override void Test()
      {
        base.Test();
        if (OverrideData != null)
          return;
        Results.Add(Value());
        // Both results are reported. A reversed value fails the first check and also triggers the
        // second, which names byte order as the cause.
        Results.Add(NotLittleEndianValue());
      }

      Result Value()
      {
        byte[] bigEndianValue = { 0x46, 0x4D, 0x52, 0x00 }; // "FMR0 (Big Endian)";
        return AssertTest.Equal(eLevel.INFO, "Assertion 1: Value is Big Endian", Data, bigEndianValue);

      }

      Result NotLittleEndianValue()
      {
        byte[] littleEndianValue = { 0x00, 0x52, 0x4D, 0x46 };  // "FMR0 (Little Endian)";
        // The same four bytes in reverse order, 00 52 4D 46, identify a writer that swapped the
        // byte order.
        return AssertTest.NotEqual(eLevel.INFO, "Value is not Little Endian", Data, littleEndianValue);
      }


      /// <summary>
      /// default template for FormatIdentifier
      /// </summary>
      public override void GetTemplate()
      {
        // The template and the repair write the same bytes, so a generated record and a repaired
        // record agree.
        AutoFix();
      }
      public override void AutoFix()
      {
        // Must stay identical to the value asserted in Value(), or a repaired field would still
        // fail.
        Data = new byte[] { 0x46, 0x4d, 0x52, 0x00 }; // "FMR0 (Big Endian)";
      }
    }
  }
