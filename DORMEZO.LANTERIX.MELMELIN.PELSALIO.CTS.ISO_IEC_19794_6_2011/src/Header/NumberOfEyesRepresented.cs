using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header
{
	/// <summary>
	/// Specifies the number of eyes represented within the Iris Image Design.
	/// </summary>
	public class NumberOfEyesRepresented : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public NumberOfEyesRepresented()
		{
			FieldName="Number of Eyes Represented";
			// The count takes a single byte.
			MinLength=1;
			MaxLength=1;
			SpecialType=eSpecial.None;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		public NumberOfEyesRepresented(byte[] data, ulong index) : this() {Data=Parse(data,index);}
		/// <summary>
		/// Field Information for DataValue
		/// </summary>
		public override string DataValueContext
		{
			get
			{
				switch(NumericValue)
				{
					case 0:		return "The Laterality of the eye image(s) is unknown.";
					case 1:		return "Left or Right eye is known to be present.";
					case 2:		return "Left and Right eyes are known to be present.";
				}
				// Values outside 0 to 2 get no description, and the member check fails them.
				return string.Empty;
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
			uint[]values={0,1,2};
			// Only the three described values pass; any other byte fails.
			return AssertTest.MemberOf(eLevel.L1,"Value",Data,values);
		}
	}
}
