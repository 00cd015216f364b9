  /*
   * Splits a two-byte minutia Y location into reserved top bits and a Y coordinate, and its test
   * checks only that the reserved bits are zero.
   */
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Representation
  {
    public class MinutiaYLocation : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for MinutiaYLocation
      /// </summary>
      public MinutiaYLocation()
      {
        FieldName = "Minutia Y Location";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for MinutiaYLocation, that includes the data
      /// </summary>
      public MinutiaYLocation(byte[] data, ulong index)
        : this()
      {
        Data = Parse(data, index);
      }

      /// <summary>
      /// Shifting right by 14 leaves the top two bits of a 16-bit value, so 0x4123 gives 1.
      /// </summary>
      uint Reserved { get { return (NumericValue >> 14); } }
      /// <summary>
      /// The mask clears bits 14 and 15 and keeps the rest, so 0x4123 gives 0x0123, which is 291.
      /// </summary>
      public uint Y { get { return NumericValue & 0xffff3fff; } }

      /// <summary>
      /// Override the Test Method to perform the field specific testing
      /// </summary>
      public override void Test()
      {
        base.Test();
        if (OverrideData != null)
          return;
        // Y itself is not range-checked here.
        Results.Add(ReservedValue());
      }

      Result ReservedValue()
      {
        return AssertTest.Equal(eLevel.INFO, "Reserved Value", Reserved, (uint)0, false);
      }
    }
  }
