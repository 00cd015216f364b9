using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header
{
	/// <summary>
	/// Specifies the total Record length in bytes indicating the length of this Data Record, including this Field.
	/// </summary>
	public class RecordLength : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RecordLength()
		{
			FieldName="Record Length";
			// The record length is a four-byte unsigned count, including the length field itself.
			MinLength=4;
			MaxLength=4;
			// Marking the field as a length lets the record compare it with the bytes actually
			// present.
			SpecialType=eSpecial.RecordLength;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public RecordLength(byte[] data, ulong index) : this() {Data=Parse(data,index);}
		
		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext
		{
			get
			{
				return $"{NumericValue} byte{(NumericValue==1 ? string.Empty : "s")}.";
			}
		}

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
			// 69 bytes is the smallest total this check allows; anything shorter fails.
			return AssertTest.GreaterThanEqual(eLevel.L1,"Value",Data,(uint)69);
		}
	}
}
