/*
 * Defines the four-byte version field, checks it against the byte sequence '0','2','0',0, and can
 * overwrite Data with that same sequence.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Header
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class VersionNumber : Field
	{
		public VersionNumber() : base()
		{
			FieldName = "Version Number";
			MinLength = 4;
			MaxLength = 4;
			SpecialType = eSpecial.NumericPositive;
		}

		public VersionNumber(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;

			Results.Add(Value());
			Results.Add(LittleEndian());
		}

		private Result LittleEndian()
		{
			// These are the expected four bytes in reverse order, so the NotEqual check gives a
			// separate result for data that holds the expected bytes reversed.
			byte[] value = { (Byte)0, (Byte)'0', (Byte)'2', (Byte)'0' };
			return AssertTest.NotEqual(eLevel.INFO, "Little Endian Value", Data, value, true);
		}

		private Result Value()
		{
			byte[] value = { (Byte)'0', (Byte)'2', (Byte)'0', (Byte)0 };
			return AssertTest.Equal(eLevel.INFO, "Value", Data, value, true);
		}

		public override void AutoFix()
		{
			Data = new byte[] { (Byte)'0', (Byte)'2', (Byte)'0', (Byte)0 };
		}

		/// <summary>
		/// A template version field is produced by the same assignment that AutoFix performs, so
		/// both calls yield identical Data.
		/// </summary>
		public override void GetTemplate()
		{
			AutoFix();
		}
	}
}
