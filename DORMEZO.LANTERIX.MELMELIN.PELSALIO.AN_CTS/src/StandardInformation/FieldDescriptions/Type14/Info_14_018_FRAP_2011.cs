/*
 * Describes field 18 of record type 14 for the validator: a numeric character format, a mandatory
 * condition, a label, the mnemonic FRAP, and the string codes the value must belong to. Every
 * getter returns a fixed answer except ValueConstraints, which builds its code list again on each
 * read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_018_FRAP_2011 : ValueDescriptions //14.018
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
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{
				// Each read starts a new list from the shared range helper for 1 and 10u, so no
				// list instance is reused between reads.
				System.Collections.Generic.List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(1, 10u); 
				// Codes 16 and 17 lie above 10, so they are appended by hand; without these two
				// lines they would not be in the accepted set.
				vals.Add("16");
				vals.Add("17");
				// The value is checked as a string against the list, so a code is matched by its
				// text.
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false));
				} 
			} 
		}
	}
