/*
 * Describes the optional agency-name item of record type 1, field 17, as printable ASCII text of
 * at least one character with the Opaque value test. The mnemonic is held in a field instead of
 * being fixed, so a caller can build the same description under another mnemonic while every other
 * property stays the same.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
	public class Info_01_017_DAN_2011 : ValueDescriptions
	{
		/// <summary>
		/// Starts as DAN; because it is readonly, only the constructor taking a string can replace
		/// it.
		/// </summary>
		private readonly string _mnem = "DAN";

		/// <summary>
		/// Leaves the mnemonic at its default of DAN.
		/// </summary>
		public Info_01_017_DAN_2011() { }
		/// <summary>
		/// Stores the given mnemonic as is, with no check, so passing null makes Mnemonic return
		/// null.
		/// </summary>
		public Info_01_017_DAN_2011(string mnem)
		{
			_mnem = mnem;
		}

		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new AsciiPrintable()); } }
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }

		/// <summary>
		/// Returns the stored value instead of a literal, unlike the other descriptions here.
		/// </summary>
		public override string Mnemonic { get { return _mnem; } }
		public override eCondition CondCode { get { return eCondition.Optional; } }
		public override string ContentDescription { get { return "Destination Agency Name"; } }
		public override uint FieldNumber { get { return 17; } }
		public override uint RecordType { get { return 1; } }
	}
}
