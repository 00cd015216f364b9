/*
 * Describes field 13 of record type 15, FGP, in two variants that differ only in their accepted
 * codes. Both join the helper's range for 20 and 38u with a second range starting at 81 and check
 * the value as a positive integer, not as a string.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15
{
	public class Info_15_013_FGP_2011 : Info_XX_013_FGP_2011
		{
		public override uint RecordType
			{ get { return 15; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{ 
				System.Collections.Generic.List<string> vals = ListUtilities.GetStringListFromRange(20, 38u);
				vals.AddRange(ListUtilities.GetStringListFromRange(81, 84u));
				// Checks the value as a PositiveInteger, unlike the String checks in the other
				// files here.
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new MemberOf(vals, false)); 
				} 
			}
		}

	/// <summary>
	/// Inherits everything from the 2011 variant and only widens the second range.
	/// </summary>
	public class Info_15_013_FGP_2013 : Info_15_013_FGP_2011
		{
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{ 
				System.Collections.Generic.List<string> vals = ListUtilities.GetStringListFromRange(20, 38u);
				// The second range ends at 86u here against 84u in the 2011 variant, so 85 and 86
				// are accepted only by this variant.
				vals.AddRange(ListUtilities.GetStringListFromRange(81, 86u));
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new MemberOf(vals, false)); 
				} 
			}
		}
	}
