  using System;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Representation
  {
    /// <summary>
    /// One-byte Finger Quality field. It is tested for membership in a fixed set of values, not
    /// against a range.
    /// </summary>
    public class FingerQuality : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for FingerQuality
      /// </summary>
      public FingerQuality()
      {
        FieldName = "Finger Quality";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for FingerQuality, that includes the data
      /// </summary>
      public FingerQuality(byte[] data, ulong index)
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
      }

      Result Value()
      {
        string name = String.Format("{0}: Value", ANSI_INCITS_378.GetPIVFormattedAssertion(30));
        // Only these exact values pass. The steps of 20 up to 100 and the codes 254 and 255 are
        // all accepted; values in between, such as 50, fail.
        uint[] valids = { 20, 40, 60, 80, 100, 254, 255 };
        return AssertTest.MemberOf(eLevel.INFO, name, Data, valids);
      }

      /// <summary>
      /// Overridden default GetTemplate for FingerQuality
      /// </summary>
      public override void GetTemplate()
      {
        // The default template uses 20, the lowest value in the accepted set, so a generated
        // record passes its own check.
        Data = new byte[] { 20 };
      }
    }
  }
