using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.VendorSpecific.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.VendorSpecific
{
	/// <summary>
	/// Extended data area whose body is kept as one opaque block after its type code and length.
	/// </summary>
	public class VendorSpecificArea : Binary.Classes.ExtendedData
	{
		public VendorSpecificArea()
		{
			Fields = new List<Field>();
			Results = new List<Library.Classes.Result>();
		}
		public VendorSpecificArea(byte[] data, ulong index)
		{
			// This constructor does not run the parameterless one, so Parse relies on Fields being
			// set up by the base class.
			Parse(data, index);
		}

		/// <summary>
		/// Each field is read at index + Length, so Length has to grow with every field that is
		/// added for the next offset to be right.
		/// </summary>
		public sealed override void Parse(byte[] data, ulong index)
		{
			// Add the Extended Data Area Type Code Field
			Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));

			// Add the Extended Data Area Length Field
			ExtendedDataAreaLength extendedDataAreaLength = new(data, index + Length);
			Fields.Add(extendedDataAreaLength);

			// No Vendor Specific Extended Data Area data is present.
			if (extendedDataAreaLength.NumericValue < Length) { return; }

			// The Remaining Data is the Vendor Specific Extended Data Area Definition.
			ulong length = extendedDataAreaLength.NumericValue - Length;
			// For example, a declared length of 10 after a 4-byte header gives a 6-byte body.
			Fields.Add(new Fields.VendorSpecific(data, index + Length, length));
		}
	}
}
