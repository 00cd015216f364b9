/*
 * Models a one-byte binary field of a type 4 record. It is built from the raw record bytes at a
 * given offset, not from a parsed tagged field. That byte becomes the only information item of the
 * only subfield. Test then checks that the field is binary, exactly one byte long, and within the
 * accepted range.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields
{
	/// <summary>BIR CGA</summary>
	public class Field_04_008 : BinaryField
	{
		/// <summary>
		/// Number of bytes the constructor slices out for this field.
		/// </summary>
		private const uint maxLength = 1;

		public Field_04_008() { }

		/// <summary>Use this method to automatically generate field 4.008</summary>
		public Field_04_008(IList<byte> data, uint index)
		{
			Name = "Compression Algorithm";
			Abbreviation = "CGA";
			RecordType = 4;
			FieldNumber = 8;
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;
			// Takes the maxLength-byte slice of data at index, so the value is the single byte
			// found at that offset.
			BinaryInformationItem item = new BinaryInformationItem(ByteUtilities.SubSection(data, index, maxLength));
			BinarySubField subfield = new BinarySubField {InformationItems = {item}};
			SubFields = new List<SubField> {subfield};
			// Starts with an empty result list that Test appends to.
			Results = new List<Result>();
		}

		public override void Test()
		{
			Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
			Results.Add(FieldLevelTests.CharCountEquals(this, 1u, true));
			Results.Add(Value());
		}

		private Result Value()
		{
			// The decoded value is used only to build the error message below.
			uint value = ByteUtilities.UnsignedValue(SubFieldUtilities.GetData(this));
			eResult greaterThanOne = FieldLevelTests.ValueInclusiveRange(this, 2u, 3u, true).Results;
			// If the 2–3 range check yields the eResult member whose numeric value is zero, the
			// value is reported as a level 1 error naming the legacy values 2 and 3. Otherwise the
			// 0–1 range check decides the returned result.
			if (greaterThanOne == 0)
			{
				string s = String.Format("{0} Is Member Of Legacy Values: {1}, {2}", value, 2, 3); //This will be shown to the user if the test produces an error...
				return new Result(eLevel.L1, "4.008-Value", eResult.Error, s);
			}
			return FieldLevelTests.ValueInclusiveRange(this, 0u, 1u, true);
		}
	}
}
