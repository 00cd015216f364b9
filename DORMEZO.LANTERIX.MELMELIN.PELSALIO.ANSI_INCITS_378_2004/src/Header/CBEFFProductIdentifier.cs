  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
  {
    /// <summary>
    /// Four-byte product identifier. Any value is accepted, and the field only reports an opaque
    /// result.
    /// </summary>
    public class CBEFFProductIdentifier : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for CBEFFProductIdentifier
      /// </summary>
      public CBEFFProductIdentifier()
      {
        FieldName = "CBEFF Product Identifier";
        MinLength = 4;
        MaxLength = 4;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for CBEFFProductIdentifier, that includes the data
      /// </summary>
      public CBEFFProductIdentifier(byte[] data, ulong index)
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

        // No value check can fail here. The opaque result only records that the field was present.
        Results.Add(Value());
      }
      Result Value()
      {
        // Assertion 4: Although it is mandatory that the CBEFF_product_ID contain a value, a recognized vendor on the CBEFF registry
        // has not yet been established. Test passed if the user enter his CBEFF_product_ID
        // Supported opaque_Field_constraint for Assertion 4
        return AssertTest.Opaque(eLevel.INFO, "Assertion 4: Value", "");
      }
    }
  }
