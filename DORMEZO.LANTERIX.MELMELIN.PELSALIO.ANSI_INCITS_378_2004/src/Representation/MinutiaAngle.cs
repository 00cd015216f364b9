  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Representation
  {
    public class MinutiaAngle : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for MinutiaAngle
      /// </summary>
      public MinutiaAngle()
      {
        FieldName = "Minutia Angle";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for MinutiaAngle, that includes the data
      /// </summary>
      public MinutiaAngle(byte[] data, ulong index)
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
        // The valid range is 0 to 179 inclusive. A single byte could hold up to 255, so values 180
        // to 255 fail.
        return AssertTest.InclusiveRange(eLevel.INFO, "Assertion 23: Value", Data, (uint)0, (uint)179);
      }
    }
  }
