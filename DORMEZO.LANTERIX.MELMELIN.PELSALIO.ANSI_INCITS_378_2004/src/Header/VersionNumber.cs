  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
  {
    public class VersionNumber : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for VersionNumber
      /// </summary>
      public VersionNumber()
      {
        FieldName = "Version Number";
        MinLength = 4;
        MaxLength = 4;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for VersionNumber, that includes the data
      /// </summary>
      public VersionNumber(byte[] data, ulong index)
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
        Results.Add(NotLittleEndianValue());
      }

      Result Value()
      {
        // The format and encoding must be able to store two characters numerals in four bytes to describe a two decimal digits format identifier.
        byte[] bigEndianValue = { 0x20, 0x32, 0x30, 0x00 }; // " 20 (Big Endian)";
        // The bytes must match exactly. Any other version string fails, even a valid-looking one.
        return AssertTest.Equal(eLevel.INFO, "Assertion 2: Value is Big Endian", Data, bigEndianValue);

      }
      Result NotLittleEndianValue()
      {
        // The same four bytes reversed, 00 30 32 20, identify a byte-swapped writer.
        byte[] littleEndianValue = { 0x00, 0x30, 0x32, 0x20 };  // "0 20 (Little Endian)";
        return AssertTest.NotEqual(eLevel.INFO, "Value is not Little Endian", Data, littleEndianValue);
      }

      /// <summary>
      /// default template for VersionNumber
      /// </summary>
      public override void GetTemplate()
      {
        AutoFix();
      }
      public override void AutoFix()
      {
        // Must stay equal to the value asserted in Value(), so a repaired record passes.
        Data = new byte[] { 0x20, 0x32, 0x30, 0x00 }; // " 20 (Big Endian)";
      }
    }
  }
