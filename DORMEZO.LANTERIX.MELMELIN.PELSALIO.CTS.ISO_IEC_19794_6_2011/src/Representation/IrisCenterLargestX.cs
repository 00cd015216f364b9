using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
	/// <summary>
	/// Specifies the iris centre largest x coordinate value (pixels [px]).
	/// </summary>
	public class IrisCenterLargestX : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public IrisCenterLargestX()
		{
			FieldName="Iris Center Largest X";
			// The value is an unsigned 16-bit count of pixels, so the field is exactly two bytes.
			MinLength=2;
			MaxLength=2;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public IrisCenterLargestX(byte[] data, ulong index) : this() {Data=Parse(data,index);}

		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext
		{
			get
			{
				// Zero is reported as undefined rather than as a coordinate, matching the check
				// that runs first in Value.
				if(NumericValue==0) return "COORDINATE_UNDEF.";
				return $"Largest expected iris centre X coordinate is {NumericValue} pixel{(NumericValue==1 ? string.Empty : "s")}.";
			}
		}

		/// <summary>
		/// Test conformance with this field within the CBEFF standard
		/// </summary>
		public override void Test()
		{
			base.Test();

			// When override data is set, only the base checks run and the range check is skipped.
			if(OverrideData!=null) return;
			Results.Add(Value());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC I).
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// Zero is tested first; the range check only runs when that test passes, so a zero
			// value reports as unspecified, not out of range.
			Result result=AssertTest.Unspecified(eLevel.L1,"Value",Data,(uint)0);
			// The range starts at 1 because zero is already handled above; 65535 is the largest
			// two-byte value.
			if(result.Results==eResult.Ok) result=AssertTest.InclusiveRange(eLevel.L1,"Value",Data,(uint)1,(uint)65535);
			return result;
		}
	}
}
