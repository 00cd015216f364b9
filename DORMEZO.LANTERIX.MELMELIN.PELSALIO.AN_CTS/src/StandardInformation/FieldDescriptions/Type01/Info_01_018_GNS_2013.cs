/*
 * Describes the optional item of record type 1, field 18, which names the geographic name set in
 * use. The value must be three to four Alphabetic_An2K13 characters and one of the two listed
 * strings, checked with MemberOf. Both constraint objects, together with the list, are built fresh
 * on each read.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
	public class Info_01_018_GNS_2013 : ValueDescriptions
	{
		/// <summary>
		/// Three to four characters fits both listed names: ISO has three letters and GENC has
		/// four.
		/// </summary>
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(3, 4, new Alphabetic_An2K13()); } }
		/// <summary>
		/// A value such as ABC passes the character format but is rejected because it is not in the
		/// list; the false argument is passed to MemberOf as is.
		/// </summary>
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string>() { "ISO", "GENC" }, false)); } }

		public override string Mnemonic { get { return "GNS"; } }
		public override eCondition CondCode { get { return eCondition.Optional; } }
		public override string ContentDescription { get { return "Geographic Name Set"; } }
		public override uint FieldNumber { get { return 18; } }
		public override uint RecordType { get { return 1; } }
	}
}
