/*
 * Describes field 18 of record type 15, FRAP, as a mandatory numeric field in two variants that
 * differ only in their accepted codes. Each variant joins two helper ranges and checks the value
 * as a string. The 2013 subclass keeps every other member of the 2011 class and rebuilds the list
 * with a longer second range.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15
{
	public class Info_15_018_FRAP_2011 : ValueDescriptions //15.018
		{
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 2, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); } }
		public override eCondition CondCode
			{ get { return eCondition.Mandatory; } }
		public override string ContentDescription
			{ get { return "Friction Ridge Amputated or Bandaged Position"; } }
		public override uint FieldNumber
			{ get { return 18; } }
		public override string Mnemonic
			{ get { return "FRAP"; } }
		public override uint RecordType
			{ get { return 15; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{ 
				// The first range starts at 21, where the FGP list of record 15 starts at 20, so
				// the two sets are not the same.
				System.Collections.Generic.List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(21, 38u); 
				// The second range covers 81 to 84u and is appended after the first range.
				vals.AddRange(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(81, 84u));
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false)); 
				} 
			} 
		}

	/// <summary>
	/// Overrides only ValueConstraints; format, condition, label and numbers are inherited from the
	/// 2011 class.
	/// </summary>
	public class Info_15_018_FRAP_2013 : Info_15_018_FRAP_2011
		{
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{ 
				System.Collections.Generic.List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(21, 38u); 
				// Ends the second range at 86u, so 85 and 86 join the codes the 2011 variant
				// accepts.
				vals.AddRange(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(81, 86u));
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false)); 
				} 
			} 
		}
	}
