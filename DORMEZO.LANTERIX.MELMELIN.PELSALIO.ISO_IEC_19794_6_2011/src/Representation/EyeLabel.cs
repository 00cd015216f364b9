/*
 * Defines the one-byte eye label field of a representation and accepts only the values 0, 1 and 2.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class EyeLabel : Field
	{
		public EyeLabel()
			: base()
		{
			FieldName = "Eye Label";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.NumericPositive;
		}

		public EyeLabel(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		/// <summary>
		/// base.Test runs first, and the membership check is added to Results only when
		/// OverrideData is null, so an overridden label produces just the inherited results.
		/// </summary>
		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;

			Results.Add(Value());
		}

		private Result Value()
		{
			uint[] values = { 0u, 1u, 2u };
			return AssertTest.MemberOf(eLevel.INFO, "Value", Data, values, true);
		}
	}
}
