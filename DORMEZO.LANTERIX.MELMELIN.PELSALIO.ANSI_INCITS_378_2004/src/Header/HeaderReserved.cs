  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
  {
    /// <summary>
    /// One reserved header byte that must be zero.
    /// </summary>
    public class HeaderReserved : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for HeaderReserved
      /// </summary>
      public HeaderReserved()
      {
        FieldName = "Reserved";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for HeaderReserved, that includes the data
      /// </summary>
      public HeaderReserved(byte[] data, ulong index)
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
        // When OverrideData is set, the zero check is skipped.
        Results.Add(Value());
      }
      Result Value()
      {
        // Assertion 13: This field shall be set to value 0
        // Supported opaque_Field_constraint for Assertion 13
        // The reserved shall be set to 0
        return AssertTest.Equal(eLevel.INFO, "Assertion 13: Valid Value", Data, (uint)0);
      }
    }
  }
