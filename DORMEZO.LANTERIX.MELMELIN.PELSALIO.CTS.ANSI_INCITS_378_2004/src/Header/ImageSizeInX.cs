/*
 * Holds a two-byte header field tagged as the image width. Test adds one Opaque result after the
 * base checks, unless OverrideData is set, instead of a range or equality check. GetTemplate fills
 * in a fixed two-byte value.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class ImageSizeInX : Field
    {
        #region Constructors

        public ImageSizeInX()
        {
            FieldName = "Image Size In X";
            MinLength = 2;
            MaxLength = 2;
			SpecialType = eSpecial.ImageWidth;
        }
		
        public ImageSizeInX(Byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        #endregion

		#region Tests

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            // No value or bounds are passed to Opaque, so nothing here compares the parsed bytes
            // against limits.
            return AssertTest.Opaque(
                eLevel.L1,               //Result Level
                "Value",					//Message Prefix
				""							//Message Suffix
            );
        }

		#endregion

		#region GetTemplate

		public override void GetTemplate()
		{
			// Two bytes, matching MinLength and MaxLength of 2.
			Byte[] data = new Byte[]{0x02, 0x00};
			this.Data = data;
		}
		#endregion
	}//end class
}//end namespace
