using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
	/// <summary>
	/// Specifies the smallest iris diameter value (pixels [px]).
	/// </summary>
	public class IrisDiameterSmallest : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public IrisDiameterSmallest()
		{
			FieldName="Iris Diameter Smallest";
			// The diameter is a two-byte unsigned pixel count.
			MinLength=2;
			MaxLength=2;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public IrisDiameterSmallest(byte[] data, ulong index) : this() {Data=Parse(data,index);}

		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext
		{
			get
			{
				// Zero is described as undefined, using the same wording as the coordinate fields.
				if(NumericValue==0) return "COORDINATE_UNDEF.";
				return $"Smallest expected iris diameter is {NumericValue} pixel{(NumericValue==1 ? string.Empty : "s")}.";
			}
		}

		/// <summary>
		/// Test conformance with this field within the CBEFF standard
		/// </summary>
		public override void Test()
		{
			base.Test();

			// Override data skips the value check, leaving only the base results.
			if(OverrideData!=null) return;
			Results.Add(Value());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC I).
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// Zero is tested as unspecified first; its result stands if it does not pass.
			Result result=AssertTest.Unspecified(eLevel.L1,"Value",Data,(uint)0);
			// Only nonzero values reach here, hence the range 1 to 65535.
			if(result.Results==eResult.Ok) result=AssertTest.InclusiveRange(eLevel.L1,"Value",Data,(uint)1,(uint)65535);
			return result;
		}
	}
}
