  using System;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
  {
    public class NumberofFingerViews : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for NumberofFingerViews
      /// </summary>
      public NumberofFingerViews()
      {
        FieldName = "Number of Finger Views";
        MinLength = 1;
        MaxLength = 1;
        // NumberOfViews marks this as the field that holds the view count, unlike the TBD fields.
        SpecialType = eSpecial.NumberOfViews;
      }

      /// <summary>
      /// Constructor for NumberofFingerViews, that includes the data
      /// </summary>
      public NumberofFingerViews(byte[] data, ulong index)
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
        string name = String.Format("{0}: Valid Value", ANSI_INCITS_378.GetPIVFormattedAssertion(24));
        // Exactly 2 views are accepted. Any other count, including 0 or 1, fails.
        return AssertTest.Equal(eLevel.INFO, name, Data, (uint)0x02);
      }


      /// <summary>
      /// default value for NumberofFingerViews
      /// </summary>
      public override void AutoFix()
      {
        // Repair and template both set 2, the only value Value() accepts.
        Data = new byte[] { 0x02 };
      }
      public override void GetTemplate()
      {
        AutoFix();
      }
    }
  }
