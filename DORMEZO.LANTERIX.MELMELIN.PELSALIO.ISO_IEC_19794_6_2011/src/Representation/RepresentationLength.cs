/*
 * Defines the four-byte length field of an iris representation, with SpecialType UVn, and checks
 * that its value lies between a minimum and a maximum.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	/// <summary>
	/// This is the size in bytes of the entire iris representationincluding this field
	/// </summary>
	public class RepresentationLength : Field
	{
		public RepresentationLength()
			: base()
		{
			FieldName = "Representation Length";
			MinLength = 4;
			MaxLength = 4;
			SpecialType = eSpecial.UVn;
		}

		public RepresentationLength(byte[] data, ulong index)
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
		}

		private Result Value()
		{
			// The bounds are 53 and 4294967279, the latter 16 below uint.MaxValue, so both a
			// length under 53 and the top 16 four-byte values are reported.
			return AssertTest.InclusiveRange(eLevel.INFO, "Value", Data, 53u, 4294967279u, true);
		}
	}
}
