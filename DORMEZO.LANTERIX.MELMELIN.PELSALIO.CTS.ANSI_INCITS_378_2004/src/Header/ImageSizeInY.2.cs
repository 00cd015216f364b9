/*
 * Defines the two-byte Image Size In Y header field. Its Test adds the base checks plus an opaque
 * Value result unless override data is set, and its template holds byte 2 followed by byte 0.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
	public class ImageSizeInY : Field
	{
		#region Construction
		public ImageSizeInY()
		{
			FieldName = "Image Size In Y";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.NONE;
		}

		public ImageSizeInY(byte[] data, ulong index)
			: this()
		{
			// this() runs first so that the two-byte MinLength and MaxLength are set before Parse
			// fills Data.
			Data = Parse(data, index);
		}
		#endregion

		public override void Test()
		{
			base.Test();

			// When override data is present, only the base results remain.
			if (OverrideData != null)
			{
				return;
			}

			Results.Add(Value());
		}

		private Result Value()
		{
			return AssertTest.Opaque(
				eLevel.FIELD,
				"Value",
				"");
		}

		public override void GetTemplate()
		{
			Data = new byte[2];
			Data[0] = 2;
		}
	}
}
