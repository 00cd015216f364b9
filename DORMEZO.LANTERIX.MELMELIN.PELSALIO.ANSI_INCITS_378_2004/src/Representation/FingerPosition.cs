  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Representation
  {
    public class FingerPosition : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for FingerPosition
      /// </summary>
      public FingerPosition()
      {
        FieldName = "Finger Position";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for FingerPosition, that includes the data
      /// </summary>
      public FingerPosition(byte[] data, ulong index)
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

      /// <summary>
      /// The range 0 to 10 inclusive is accepted. Byte values 11 and above fail.
      /// </summary>
      Result Value()
      {
        // Assertion 14: The Finger Position field shall indicate a valid finger location as defined by table 3.
        return AssertTest.InclusiveRange(eLevel.INFO, "Assertion 14: Value", Data, (uint)0, (uint)10);

      }
    }
  }
