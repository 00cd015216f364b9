/*
 * Defines the two-byte representation counter field and checks that its value lies in 1..65535.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	/// <summary>
	/// This is a  counter field for the eye representation
	/// </summary>
	public class RepresentationNumber : Field
	{
		public RepresentationNumber()
			: base()
		{
			FieldName = "Representation Number";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.NumericPositive;
		}

		public RepresentationNumber(byte[] data, ulong index)
			: this()
		{
			// Parse fills Data from the buffer at index after this() has set the two-byte length
			// limits.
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
			// There is no unspecified sentinel here, so 0 falls outside the range, while every
			// other two-byte value, for example 1 or 65535, falls inside it.
			return AssertTest.InclusiveRange(eLevel.INFO, "Value", Data, 1u, 65535u, true);
		}
	}
}
