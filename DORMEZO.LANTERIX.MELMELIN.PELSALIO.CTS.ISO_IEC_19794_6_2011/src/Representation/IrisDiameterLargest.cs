using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
	/// <summary>
	/// Specifies the largest iris diameter value (pixels [px]).
	/// </summary>
	public class IrisDiameterLargest : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public IrisDiameterLargest()
		{
			FieldName="Iris Diameter Largest";
			// The diameter is stored in two bytes as an unsigned pixel count.
			MinLength=2;
			MaxLength=2;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public IrisDiameterLargest(byte[] data, ulong index) : this() {Data=Parse(data,index);}

		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext
		{
			get
			{
				// Zero reads as undefined and gets no pixel wording.
				if(NumericValue==0) return "COORDINATE_UNDEF.";
				return $"Largest expected iris diameter is {NumericValue} pixel{(NumericValue==1 ? string.Empty : "s")}.";
			}
		}

		/// <summary>
		/// Test conformance with this field within the CBEFF standard
		/// </summary>
		public override void Test()
		{
			base.Test();

			// With override data set, the range check is not added.
			if(OverrideData!=null) return;
			Results.Add(Value());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC I).
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// The unspecified test on zero runs first and decides whether the range test runs.
			Result result=AssertTest.Unspecified(eLevel.L1,"Value",Data,(uint)0);
			// Values from 1 to the two-byte maximum pass.
			if(result.Results==eResult.Ok) result=AssertTest.InclusiveRange(eLevel.L1,"Value",Data,(uint)1,(uint)65535);
			return result;
		}
	}
}
