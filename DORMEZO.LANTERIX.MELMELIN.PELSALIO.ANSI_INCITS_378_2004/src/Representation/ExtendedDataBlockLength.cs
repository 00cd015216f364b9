  /*
   * Checks the two-byte extended data block length of a finger view: after the base field tests,
   * it asserts that the value equals zero, as an INFO-level result named from PIV assertion 36.
   */
  using System;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Representation
  {
    public class ExtendedDataBlockLength : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for ExtendedDataBlockLength
      /// </summary>
      public ExtendedDataBlockLength()
      {
        FieldName = "Extended Data Block Length";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for ExtendedDataBlockLength, that includes the data
      /// </summary>
      public ExtendedDataBlockLength(byte[] data, ulong index)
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
        // When OverrideData is set, only the base tests run and the zero check is skipped.
        if (OverrideData != null)
          return;
        Results.Add(Value());
      }

      Result Value()
      {
        string name = String.Format("{0}: Value", ANSI_INCITS_378.GetPIVFormattedAssertion(36));
        // Data is compared with 0, so bytes 0x00 0x00 pass and any nonzero length, such as 0x00
        // 0x10, is reported.
        return AssertTest.Equal(eLevel.INFO, name, Data, (uint)0);
      }
    }
  }
