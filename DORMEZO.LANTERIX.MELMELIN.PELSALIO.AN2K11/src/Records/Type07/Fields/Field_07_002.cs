/*
 * Builds a mandatory binary field from one byte read at the given offset of a byte buffer and
 * holds it as the only item of a single subfield. Its Test adds a check that the value lies from 0
 * to 99.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type07.Fields
{
	/// <summary>
	/// 
	/// </summary>
	[Serializable]
	public class Field_07_002: BinaryField
	{
		/// <summary>
		/// 
		/// </summary>
		public Field_07_002(): base() {}
		/// <summary>
		/// 
		/// </summary>
		public Field_07_002(IList<byte> data, uint index)
		{
			Name = "Information Designation Character";
			Abbreviation = "IDC";
			RecordType = 7;
			FieldNumber = 2;
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;
			
			// Takes one byte starting at index; the caller chooses the offset within the record's
			// bytes.
			BinaryInformationItem bii0 = new BinaryInformationItem(data.SubSection(index, 1, false));
			BinarySubField sf0 = new BinarySubField();
			sf0.InformationItems.Add(bii0);
			
			// This constructor does not chain to a base constructor that sets these, and Test adds
			// to Results, so both are created here.
			SubFields = new List<SubField>() { sf0 };
			Results = new List<Result>();
		}
		/// <summary>
		/// 
		/// </summary>
		public override void Test()
		{
			base.Test();
			// The bounds are inclusive: a value of 99 passes and 100 fails.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 99, true));
		}
	}
}
