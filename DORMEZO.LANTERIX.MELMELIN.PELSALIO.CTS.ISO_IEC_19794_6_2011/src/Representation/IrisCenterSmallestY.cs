using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
	/// <summary>
	/// Specifies the iris centre smallest y coordinate value (pixels [px]).
	/// </summary>
	public class IrisCenterSmallestY : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public IrisCenterSmallestY()
		{
			FieldName="Iris Center Smallest Y";
			// Two bytes hold an unsigned 16-bit pixel count, from 0 to 65535.
			MinLength=2;
			MaxLength=2;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public IrisCenterSmallestY(byte[] data, ulong index) : this() {Data=Parse(data,index);}

		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext
		{
			get
			{
				// Zero reads as undefined, so it is described before any pixel wording.
				if(NumericValue==0) return "COORDINATE_UNDEF.";
				return $"Smallest expected iris centre Y coordinate is {NumericValue} pixel{(NumericValue==1 ? string.Empty : "s")}.";
			}
		}

		/// <summary>
		/// Test conformance with this field within the CBEFF standard
		/// </summary>
		public override void Test()
		{
			base.Test();

			// With override data present, the base checks are the only ones recorded.
			if(OverrideData!=null) return;
			Results.Add(Value());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC I).
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// The unspecified check on zero comes first; its result is kept if it does not pass.
			Result result=AssertTest.Unspecified(eLevel.L1,"Value",Data,(uint)0);
			// Only nonzero values reach this check, so the lower bound is 1 and the upper bound is
			// the two-byte maximum.
			if(result.Results==eResult.Ok) result=AssertTest.InclusiveRange(eLevel.L1,"Value",Data,(uint)1,(uint)65535);
			return result;
		}
	}
}
