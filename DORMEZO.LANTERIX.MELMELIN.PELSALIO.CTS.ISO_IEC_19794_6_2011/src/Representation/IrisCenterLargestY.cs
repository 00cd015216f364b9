using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
	/// <summary>
	/// Specifies the iris centre largest y coordinate value (pixels [px]).
	/// </summary>
	public class IrisCenterLargestY : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public IrisCenterLargestY()
		{
			FieldName="Iris Center Largest Y";
			// The value is an unsigned 16-bit pixel count and always takes two bytes.
			MinLength=2;
			MaxLength=2;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public IrisCenterLargestY(byte[] data, ulong index) : this() {Data=Parse(data,index);}

		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext
		{
			get
			{
				// Zero is shown as undefined to match the unspecified check in Value.
				if(NumericValue==0) return "COORDINATE_UNDEF.";
				return $"Largest expected iris centre Y coordinate is {NumericValue} pixel{(NumericValue==1 ? string.Empty : "s")}.";
			}
		}

		/// <summary>
		/// Test conformance with this field within the CBEFF standard
		/// </summary>
		public override void Test()
		{
			base.Test();

			// Override data stops the range check, so only the base results are added.
			if(OverrideData!=null) return;
			Results.Add(Value());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC I).
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// Zero is tested first, and a failing result here is returned without the range check.
			Result result=AssertTest.Unspecified(eLevel.L1,"Value",Data,(uint)0);
			// The lower bound 1 leaves zero to the check above; 65535 is the two-byte maximum.
			if(result.Results==eResult.Ok) result=AssertTest.InclusiveRange(eLevel.L1,"Value",Data,(uint)1,(uint)65535);
			return result;
		}
	}
}
