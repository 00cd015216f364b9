using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Representation
{
	/// <summary>
	/// Single reserved byte that sits between the line lengths and the image data.
	/// </summary>
	public class RepresentationReserved : Binary.Classes.Field
	{
		public RepresentationReserved() : base()
		{
			FieldName = "Reserved";
		    MinLength = 1;
		    MaxLength = 1;
		    SpecialType = eSpecial.None;
		}

		public RepresentationReserved(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();

			// Are we overriden?
			if (OverrideData != null)
                return;

            Results.Add(Value());
		}

		private Result Value()
		{
			// The reserved byte must be zero to conform.
			return AssertTest.Equal(eLevel.L1, "Value", Data, 0u);
		}
	}
}
