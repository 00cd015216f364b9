/*
 * Describes the mandatory impression type of record type 4, field 3, as a single character of the
 * Binary type whose value must belong to a fixed set of codes. The set is assembled from two
 * ranges from ListUtilities plus one extra code each time ValueConstraints is read, and it is then
 * handed to MemberOf.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type04
{
	public class Info_04_003_IMP_2011 : ValueDescriptions
	{
		/// <summary>
		/// Both length bounds are 1, so exactly one character of the Binary type is accepted.
		/// </summary>
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Binary()); } }
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The list is rebuilt on every read of the property, so no list is shared between
				// callers.
				var V = new List<string>();

				// Adds the strings that the helper produces for the range starting at 0 and ending
				// at 3.
				V.AddRange(ListUtilities.GetStringListFromRange(0, 3));
				// Adds the single code 8, which lies between the two ranges.
				V.Add("8");
				// Adds the strings for the range starting at 20 and ending at 29; a value such as
				// 5 or 15 lies outside both ranges and is not 8, so it is not in the list.
				V.AddRange(ListUtilities.GetStringListFromRange(20, 29));

				// The list holds strings, so a value is compared against these string forms of the
				// codes.
				return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(V, false));
			}
		}

		public override string Mnemonic { get { return "IMP"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Impression Type"; } }
		public override uint FieldNumber { get { return 3; } }
		public override uint RecordType { get { return 4; } }
	}
}
