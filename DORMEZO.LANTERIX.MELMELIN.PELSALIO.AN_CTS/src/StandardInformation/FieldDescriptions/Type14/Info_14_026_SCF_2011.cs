/*
 * Describes field 26 of record type 14 under the mnemonic SCF as a numeric field with a dependent
 * condition, so whether it is required is left to rules outside this class. Its value must come
 * from a single range of string codes, with nothing appended by hand.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_026_SCF_2011 : ValueDescriptions
		{
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 3, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); } }
		/// <summary>
		/// Dependent, unlike the mandatory position fields in this folder.
		/// </summary>
		public override eCondition CondCode
			{ get { return eCondition.Dependent; } }
		public override string ContentDescription
			{ get { return "Simultaneous Capture"; } }
		public override uint FieldNumber
			{ get { return 26; } }
		public override string Mnemonic
			{ get { return "SCF"; } }
		public override uint RecordType
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
            get 
				{
        // The whole code set is the helper's range for 1 and 255u, built again on each read; no
        // extra codes are added.
        List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(1, 255u);
 				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false)); 
				} 
			} 
		}
	}
