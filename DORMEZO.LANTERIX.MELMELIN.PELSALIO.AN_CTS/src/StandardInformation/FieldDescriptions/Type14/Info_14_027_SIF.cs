/*
 * Describes field 27 of record type 14, the SIF flag, in two variants. The base class takes an
 * alphabetic format and a dependent condition and accepts only the string Y. The Niem subclass
 * inherits the field number, mnemonic, label and condition, and replaces only the character format
 * and the accepted values.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using CharacterType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using eCondition = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition;
using eValueType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType;
using Alphanumeric = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphanumeric;
using Alphabetic = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphabetic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_027_SIF_2011 : ValueDescriptions
		{
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 1, new Alphabetic()); } }
		public override eCondition CondCode
			{ get { return eCondition.Dependent; } }
		public override string ContentDescription
			{ get { return "Stitched Image Flag"; } }
		public override uint FieldNumber
			{ get { return 27; } }
		public override string Mnemonic
			{ get { return "SIF"; } }
		public override uint RecordType
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			// Only the literal Y is accepted, checked as a string with the Equals test.
			get { return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new Equals("Y", false)); }
			}
		}

	/// <summary>
	/// Overrides two members; every other property is inherited from the base SIF description.
	/// </summary>
	public class Info_14_027_SIF_Niem_2011 : Info_14_027_SIF_2011
		{
		/// <summary>
		/// Alphanumeric with 4 in place of 1, which fits the four-letter value true as well as the
		/// digit 1.
		/// </summary>
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 4, new Alphanumeric()); } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			// Accepts 1 or true in place of Y; a new list is built on each read.
			get { return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(new System.Collections.Generic.List<string> { "1", "true" }, false)); }
			}
		}
	}
