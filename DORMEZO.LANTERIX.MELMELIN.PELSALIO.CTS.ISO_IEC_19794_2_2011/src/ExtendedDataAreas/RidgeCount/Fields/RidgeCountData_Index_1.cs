/*
 * Reads the one-byte first minutia index of a ridge count triple, labels it for display, and tests
 * that it is at least 1 unless override data is set.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields
{
	public class RidgeCountData_Index_1 : Field
	{
		public RidgeCountData_Index_1()
		{
			FieldName = "Ridge Count Data - Index 1";
			MinLength = 1;
			MaxLength = 1;

			SpecialType = eSpecial.None;
		}
		public RidgeCountData_Index_1(byte[] data, ulong index) : this()
		{
			Data = Parse(data, index);
		}

		public override string DataValueContext
		{
			get
			{
				return $"First Minutia being considered (IDX: {NumericValue}).";
			}
		}

		public override void Test()
		{
			base.Test();

			// Skip Test (Override in Use)
			if (OverrideData != null) { return; }

			Results.Add(Value());
		}

		private Result Value()
		{
			// A stored byte of 0 fails this check, while 1 and above pass; the second index field
			// has no such bound and is only recorded as opaque.
			return AssertTest.GreaterThanEqual(eLevel.L1, "Value", Data, 1u);
		}
	}
}
