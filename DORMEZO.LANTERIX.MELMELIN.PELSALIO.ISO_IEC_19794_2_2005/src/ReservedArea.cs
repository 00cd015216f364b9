/*
 * Parses an extended data area whose body is reserved and reports it as an encoding error whenever
 * it is tested, whatever the area contains.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005
{
	namespace ExtendedDataAreas.Reserved
	{
		/// <summary>
		/// Extended data areas containing reserved data are extensions of the data elements recorded into an ISO/IEC 19794-2 record. Finding 
		/// such an area is reported as an encoding error.
		/// </summary>
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreaTypeCode))]
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreaLength))]
		[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.Reserved.Fields.Extended_Reserved))]
		public class ReservedArea : ExtendedData
		{
			public ReservedArea()
			{
				Fields = new List<Field>();
				Results = new List<Result>();
			}
			public ReservedArea(Byte[] data, UInt64 index)
			{
				Parse(data, index);
			}
			/// <summary>
			/// Each field is read at index + Length, and Length is evaluated again after every Add,
			/// so the order of the Adds sets the byte layout: type code, then length, then body.
			/// </summary>
			public sealed override void Parse(Byte[] data, UInt64 index)
			{
				#region Common to all Extended Data Areas

				Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
				var EDAL = new ExtendedDataAreaLength(data, index + Length);
				Fields.Add(EDAL);

				#endregion
				// If the declared area length is smaller than the bytes already taken by the two
				// header fields, no body is parsed.
				if (EDAL.NumericValue < Length) return;

				// L is the declared length minus the header bytes consumed. For example, if the
				// header takes 4 bytes and the length reads 10, the body is 6 bytes.
				var L = EDAL.NumericValue - Length;
				Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.Reserved.Fields.Extended_Reserved(data, index + Length, L));
			}
			public override void Test()
			{
				base.Test();
				// This failing result is added after the base tests on every call, even when the
				// reserved body is empty.
				Results.Add(Reserved());
			}
			private Result Reserved()
			{
				return new Result(eLevel.Fail, "Reserved Value Extended Data Area Found", eResult.ENCODING_ERRORS);
			}
		}
	}
}
