using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header
{
	/// <summary>
	/// Specifies that the Data Record encodes an Iris Image Record.
	/// </summary>
	public class FormatIdentifier : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public FormatIdentifier()
		{
			// Four bytes hold three ASCII letters and a trailing null.
			FieldName="Format Identifier";
			MinLength=4;
			MaxLength=4;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public FormatIdentifier(byte[] data, ulong index) : this() {Data=Parse(data,index);}
		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext {get {return AsciiLib.ToString(Data);}}

		/// <summary>
		/// Automatically repairs (if possible) a field to ensure it passes the PELSALIO reference implementation tests.
		/// </summary>
		public override void AutoFix()
		{
			// The repair writes the required value, "IIR" followed by a null byte, replacing
			// whatever was read.
			Data=new byte[] {(byte)'I',(byte)'I',(byte)'R',(byte)'\0'};
		}
		/// <summary>
		/// Gets a field value that may be used as a template for simulating custom data.
		/// </summary>
		public override void GetTemplate()
		{
			// The template is the same correct value the repair writes.
			AutoFix();
		}


		/// <summary>
		/// Test conformance with this field within the CBEFF standard
		/// </summary>
		public override void Test()
		{
			base.Test();

			if(OverrideData!=null) return;
			Results.Add(Value());
			// Both checks are added, so a reversed value fails the value check and is also
			// reported by the endian check.
			Results.Add(LittleEndian());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC VI c).
		/// </summary>
		/// <returns>Result class</returns>
		Result LittleEndian()
		{
			// This is the required value in reverse byte order; matching it points to data written
			// in the wrong byte order.
			byte[]IIR={(byte)'\0',(byte)'R',(byte)'I',(byte)'I'};
			return AssertTest.NotEqual(eLevel.L1,"Little Endian Value",Data,IIR);
		}
		/// <summary>
		/// Test if value is as required by CBEFF standard.
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// The required bytes are "IIR" followed by a null terminator.
			byte[]IIR={(byte)'I',(byte)'I',(byte)'R',(byte)'\0'};
			return AssertTest.Equal(eLevel.L1,"Value",Data,IIR);
		}
	}
}
