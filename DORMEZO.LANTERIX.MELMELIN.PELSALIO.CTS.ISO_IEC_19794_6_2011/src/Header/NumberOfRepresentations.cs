using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header
{
	/// <summary>
	/// Specifies the number of Representation blocks in this Data Record.
	/// </summary>
	public class NumberOfRepresentations : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public NumberOfRepresentations()
		{
			FieldName="Number of Representations";
			// The count is a two-byte unsigned value.
			MinLength=2;
			MaxLength=2;
			// Marking the field as a count lets the record match it against the representations
			// parsed.
			SpecialType=eSpecial.NumberOfRepresentations;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public NumberOfRepresentations(byte[] data, ulong index) : this() {Data=Parse(data,index);}
		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext {get {return $"{NumericValue} representation{(NumericValue==1 ? string.Empty : "s")}.";}}
		/// <summary>
		/// Test conformance with this field within the CBEFF standard
		/// </summary>
		public override void Test()
		{
			base.Test();

			if(OverrideData!=null) return;
			Results.Add(Value());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC I).
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// At least one representation is required; 0xFFFF is the two-byte maximum.
			return AssertTest.InclusiveRange(eLevel.L1,"Value",Data,1u,0xFFFFu);
		}
	}
}
