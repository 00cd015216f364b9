  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
  {
    /// <summary>
    /// Two-byte image height. No numeric limit is asserted on it.
    /// </summary>
    public class ImageSizeInY : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
      /// <summary>
      /// Constructor for ImageSizeInY
      /// </summary>
      public ImageSizeInY()
      {
        FieldName = "Image Size In Y";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.TBD;
      }

      /// <summary>
      /// Constructor for ImageSizeInY, that includes the data
      /// </summary>
      public ImageSizeInY(byte[] data, ulong index)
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
        // An opaque result records the field without judging its value, because no constraint is
        // tested here.
        return AssertTest.Opaque(eLevel.INFO, "Value", "");
      }

      /// <summary>
      /// default template for ImageSizeInY
      /// </summary>
      public override void GetTemplate()
      {
        // Read most significant byte first, 0x02 0x00 gives 0x0200, which is 512.
        Data = new byte[] { 0x02, 0x00 };
      }
    }
  }
