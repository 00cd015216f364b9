using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.Reserved.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.Reserved
{
	/// <summary>
	/// Area whose type code is a reserved value. Its body is kept whole, and the area always fails
	/// its test.
	/// </summary>
	public class ReservedArea : Binary.Classes.ExtendedData
	{
		public ReservedArea()
		{
			Fields = new List<Field>();
			Results = new List<Result>();
		}
		public ReservedArea(byte[] data, ulong index)
		{
			// This constructor does not run the parameterless one, so Fields must already exist
			// before Parse adds to it.
			Parse(data, index);
		}

		public sealed override void Parse(byte[] data, ulong index)
		{
			// Add the Extended Data Area Type Code Field
			Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));

			// Add the Extended Data Area Length Field
			ExtendedDataAreaLength extendedDataAreaLength = new(data, index + Length);
			Fields.Add(extendedDataAreaLength);

			// No Reserved Extended Data Area data is present.
			if (extendedDataAreaLength.NumericValue < Length) { return; }

			// The Remaining Data is the Extension Reserved Extended Data Area Definition.
			ulong length = extendedDataAreaLength.NumericValue - Length;
			Fields.Add(new Extended_Reserved(data, index + Length, length));
		}

		private static Result Reserved()
		{
			return new Result(eLevel.L2, "Reserved Value Extended Data Area Found", 
					eResult.Error, "Extended Data Area using a Reserved value is not allowed.");
		}

		public override void Test()
		{
			base.Test();

			// This adds an unconditional FAILED result, because a reserved type code is never
			// allowed here.
			Results.Add(Reserved());
		}
	}
}
