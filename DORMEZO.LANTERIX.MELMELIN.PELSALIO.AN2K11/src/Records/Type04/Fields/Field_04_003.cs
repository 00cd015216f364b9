using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields
{
	/// <summary>
	/// Data type: String<br/>
	/// Field format: Mandatory<br/>
	/// Length: Information item 1 of 1 is restricted to one character<br/>
	/// Maximum number of subfields: 1<br/>
	/// Maximum number of information items: 1
	/// </summary>
	[Serializable]
	public class Field_04_003: BinaryField
	{
		/// <summary>
		/// general maximum fingerprint data item length (in characters)
		/// </summary>
		private const uint maxLength = 01;
		/// <summary>
		/// 
		/// </summary>
		public Field_04_003(): base() {}
		/// <summary>
		/// 
		/// </summary>
		public Field_04_003(IList<byte> data, uint index)
		{
			Name = "Impression Type";
			Abbreviation = "IMP";
			RecordType = 4;
			FieldNumber = 3;

			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;

			// The impression type takes a single byte at index.
			BinaryInformationItem bii0 = new BinaryInformationItem(data.SubSection(index, 1, false));
			BinarySubField sf0 = new BinarySubField();
			sf0.InformationItems.Add(bii0);

			SubFields = new List<SubField>() { sf0 };
			Results = new List<Result>();
		}
		/// <summary>
		/// Runs the test
		/// </summary>
		public override void Test()
		{
			Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
			// The count must be exactly one, which matches the one-byte read in the constructor.
			Results.Add(FieldLevelTests.CharCountEquals(this, 1, true));

			// The allowed set is the range starting at 0, the single value 8 and the range
			// starting at 20. Any other byte value fails.
			List<uint> range = new List<uint>();
			range.AddRange(ListUtilities.GetListFromRange(00, 3));
			// C# has no octal literals, so 08 is plain decimal 8.
			range.Add(08);
			range.AddRange(ListUtilities.GetListFromRange(20, 29));
			
			Results.Add(FieldLevelTests.ValueMemberOf(this, range.ToArray(), true));
		}
	}
}
