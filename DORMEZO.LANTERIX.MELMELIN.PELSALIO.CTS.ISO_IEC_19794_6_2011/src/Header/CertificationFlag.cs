using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header
{
	/// <summary>
	/// With value 0, no Representation contains a certification block; with value 1, all Representations contain a certification block.
	/// </summary>
	public class CertificationFlag : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public CertificationFlag()
		{
			FieldName="Certification Flag";
			// The flag takes a single byte.
			MinLength=1;
			MaxLength=1;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public CertificationFlag(byte[] data, ulong index) : this() {Data=Parse(data,index);}
		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext
		{
			get
			{
				switch(NumericValue)
				{
					case 0:		return "No Representation contains a certification block.";
					case 1:		return "All Representations contains a certification block.";
				}
				// Values other than 0 or 1 get no description.
				return string.Empty;
			}
		}

		/// <summary>
		/// Automatically repairs (if possible) a field to ensure it passes the PELSALIO reference implementation tests.
		/// </summary>
		public override void AutoFix()
		{
			// A new one-byte array is all zero, so the repair sets the flag to 0.
			Data=new byte[1];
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
			// Only 0 passes, so a flag of 1 is described but still fails this check.
			return AssertTest.Equal(eLevel.L1,"Value",Data,(uint)0);
		}
	}
}
