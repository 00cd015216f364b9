using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
	/// <summary>
	/// Specifies the byte length of the Iris Image Data (Image Data) field.
	/// </summary>
	public class ImageDataLength : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ImageDataLength()
		{
			FieldName="Image Data Length";
			// Four bytes give an unsigned 32-bit byte count.
			MinLength=4;
			MaxLength=4;
			// Marking the field as an image length lets the record link it to the image data that
			// follows.
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public ImageDataLength(byte[] data, ulong index) : this() {Data=Parse(data,index);}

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
			// An empty image fails here, because the lower bound is 1.
			Results.Add(Value());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC I).
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// The upper bound 4294967226 is the same as the largest image data field size, so a
			// length never claims more than that field allows.
			return AssertTest.InclusiveRange(eLevel.L1,"Value",Data,(uint)1,(uint)4294967226);
		}
	}
}
