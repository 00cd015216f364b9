using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header
{
	/// <summary>
	/// This field shall contain the value '020' specifying that this record conforms to the revised Iris Image Design, ‘0’ = 48,’2’ = 50,’0’ = 48,’\0’ = 0.
	/// </summary>
	public class VersionNumber : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public VersionNumber()
		{
			FieldName="Version Number";
			// Four bytes hold the three ASCII digits "020" and a trailing null.
			MinLength=4;
			MaxLength=4;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public VersionNumber(byte[] data, ulong index) : this() {Data=Parse(data,index);}

		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext {get {return AsciiLib.ToString(Data);}}
		/// <summary>
		/// Automatically repairs (if possible) a field to ensure it passes the PELSALIO reference implementation tests.
		/// </summary>
		public override void AutoFix()
		{
			// The repair writes the digits "020" and a null byte, the only value the value check
			// accepts.
			Data=new byte[] {(byte)'0',(byte)'2',(byte)'0',(byte)'\0'};
		}

		/// <summary>
		/// Gets a field value that may be used as a template for simulating custom data.
		/// </summary>
		public override void GetTemplate()
		{
			// The template uses the same value as the repair.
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
			// The endian check runs beside the value check, so reversed data gives a clearer
			// reason for the failure.
			Results.Add(LittleEndian());
		}
		/// <summary>
		/// Test if value is within valid range from profile (BC VI c).
		/// </summary>
		/// <returns>Result class</returns>
		Result LittleEndian()
		{
			// This is "020" plus null in reverse order; a match points to reversed byte order.
			byte[]v020={(byte)'\0',(byte)'0',(byte)'2',(byte)'0'};
			return AssertTest.NotEqual(eLevel.L1,"Little Endian Value",Data,v020);
		}
		/// <summary>
		/// Test if value is as required by CBEFF standard.
		/// </summary>
		/// <returns>Result class</returns>
		Result Value()
		{
			// Only this exact four-byte sequence passes.
			byte[]v020={(byte)'0',(byte)'2',(byte)'0',(byte)'\0'};
			return AssertTest.Equal(eLevel.L1,"Value",Data,v020);
		}
	}
}
