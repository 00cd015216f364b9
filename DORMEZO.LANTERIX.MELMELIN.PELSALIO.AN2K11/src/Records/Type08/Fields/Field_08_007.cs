/*
 * Builds a mandatory binary field from two bytes read at the given offset of a byte buffer, held
 * as the only item of a single subfield. Its Test adds a check that the value lies from 10 to
 * 65535.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08.Fields
{
	/// <summary>
	/// 
	/// </summary>
	[Serializable]
	public class Field_08_007: BinaryField
	{
		/// <summary>
		/// 
		/// </summary>
		public Field_08_007(): base() {}
		/// <summary>
		/// 
		/// </summary>
		public Field_08_007(IList<byte> data, uint index)
		{
			Name = "Vertical Line Length";
			Abbreviation = "VLL";
			RecordType = 8;
			FieldNumber = 7;
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;
			
			// Reads two bytes starting at index rather than one, which sets the width the range
			// check works on.
			BinaryInformationItem bii0 = new BinaryInformationItem(data.SubSection(index, 2, false));
			BinarySubField sf0 = new BinarySubField();
			sf0.InformationItems.Add(bii0);
			
			// Both lists are created here because Test adds to Results and no base constructor is
			// called with the data.
			SubFields = new List<SubField>() { sf0 };
			Results = new List<Result>();
		}
		/// <summary>
		/// 
		/// </summary>
		public override void Test()
		{
			base.Test();
			// The bounds are inclusive: 10 and 65535 pass, while 9 fails.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10u, 65535u, true));
		}
	}
}
