using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation
{
	//ANGLE
	//This field does not have a range of legal values.  It can contain anything, so we can't test it's value.  We must treat this as Opaque

	public class Angle : Field
	{
		/// <summary>
		/// One byte, marked opaque because every angle value is allowed.
		/// </summary>
		public Angle()
		{
			FieldName = "Angle";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OpaqueData;
		}

		public Angle(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			// Overridden data skips the value result.
			if (OverrideData != null)
				return;
			Results.Add(Value());
		}

		private Result Value()
		{
			var assertion = string.Format("{0}: All Values Allowed", ISO_IEC_19794_2.GetFormattedAssertion(43));
			return AssertTest.Opaque(eLevel.FieldLevel, assertion, "");
		}
	}
}
