  using System;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Representation
  {
    /// <summary>
    /// Number of Minutia field of a finger view: one byte, checked against an inclusive range.
    /// </summary>
    public class NumberofMinutia : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for NumberofMinuta
      /// </summary>
      public NumberofMinutia()
      {
        FieldName = "Number of Minutia";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for NumberofMinuta, that includes the data
      /// </summary>
      public NumberofMinutia(byte[] data, ulong index)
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
        // When OverrideData is set, only the base checks are reported and the value check is
        // skipped.
        if (OverrideData != null)
          return;
        Results.Add(Value());
      }

      Result Value()
      {
        // The result name is prefixed with the formatted assertion 31 label, so the report can be
        // traced to the assertion it checks.
        string name = String.Format("{0}: Value", ANSI_INCITS_378.GetPIVFormattedAssertion(31));
        // Range 0 .. 128
        return AssertTest.InclusiveRange(eLevel.INFO, name, Data, (uint)0, (uint)128);
      }

      /// <summary>
      /// default template for number of Minutia
      /// </summary>
      public override void GetTemplate()
      {
        Data = new byte[] { 0x01 };
      }
    }
  }
