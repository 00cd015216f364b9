  using System;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
  {
    public class Y_Vertical_Resolution : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for Y_Vertical_Resolution
      /// </summary>
      public Y_Vertical_Resolution()
      {
        FieldName = "Y (vertical) Resolution";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for Y_Vertical_Resolution, that includes the data
      /// </summary>
      public Y_Vertical_Resolution(byte[] data, ulong index)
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
        string name = String.Format("{0}: Valid Value", ANSI_INCITS_378.GetPIVFormattedAssertion(23));

        // 197 is 0x00C5, the bytes written by AutoFix.
        return AssertTest.Equal(eLevel.INFO, name, Data, (uint)197);
      }
      /// <summary>
      /// default template for Y_Vertical_Resolution
      /// </summary>
      public override void GetTemplate()
      {
        AutoFix();
      }
      public override void AutoFix()
      {
        // 0x00 0xC5 is 197 with the most significant byte first, the only value Value() accepts.
        Data = new byte[] { 0x00, 0xc5 };
      }
    }
  }
