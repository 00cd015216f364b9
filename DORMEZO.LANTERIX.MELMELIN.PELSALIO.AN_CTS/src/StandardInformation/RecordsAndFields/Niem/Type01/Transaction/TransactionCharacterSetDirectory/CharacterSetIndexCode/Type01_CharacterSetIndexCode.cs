/*
 * Represents the CharacterSetIndexCode value element and extends the base checks with a range test
 * on its value. Test runs the base tests first, then checks the value against two accepted ranges.
 * It separately checks whether the value equals 1 and, if so, turns that one result into a warning
 * with an appended note. Only that single combined result is added to Results.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode
{
	public class Type01_CharacterSetIndexCode : ValueElement
	{
		public Type01_CharacterSetIndexCode(XElement root, uint recType) : base(root, recType) {}
		public Type01_CharacterSetIndexCode() : base() {}
		public static new readonly Xml_Information Info = new Xml_Information("CharacterSetIndexCode", Xml_Namespace.Biom);
		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				return new Info_01_015_CSI_2011();
			}
		}

		public override void Test()
		{
			base.Test();
			string testForStr = TestNameFormat("Value", null);
			string valueStr = GetValueString(false);
			// Two ranges are passed; a value such as 5 or 127 falls in neither of them.
			List<ValueRange> ranges = new List<ValueRange>
			{
				new ValueRange(0u, 4),
				new ValueRange(128u, 999)
			};
			Result res = AssertTest.MemberOfMultipleRanges(Library.Enumerations.eLevel.L1, testForStr, valueStr, ranges);

			// Check if present element is a Legacy value
			Result resLegacy = AssertTest.Equal(Library.Enumerations.eLevel.L1, testForStr, valueStr, 1u);

			// resLegacy is only consulted here and is never added to Results. A value of 1 passes
			// the range test yet is recorded as a Warning.
			if (resLegacy.Results == Library.Enumerations.eResult.Ok)
			{
				res.Message = res.Message + "Value present (1) is a Legacy Value.";
				res.Results = Library.Enumerations.eResult.Warning;
			}


			Results.Add(res);
		}
	}
}
