/*
 * Describes field 313 of record type 9 as a Mandatory three-letter entry with the mnemonic "FDF",
 * through fixed overrides of ValueDescriptions. The character format admits three Alphabetic
 * characters. The value test then requires the single literal "UNC" through Equals. Each getter
 * builds a fresh object on every read. The aliases inside the namespace make the bare class names
 * resolve to the classes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Implementation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
	using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

	public class Info_09_313_FDF_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// "UNC" is three letters, so it fits this format exactly.
				return new CharacterConstraints(3, 3, new Alphabetic());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Any other three-letter string, such as "ABC", passes the character format but
				// fails this test; the false flag goes to Equals unchanged.
				return new ValueConstraints(eValueType.String,
					   new Equals("UNC", false));
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "FDF";
			}
		}

		#endregion

		#region Condition

		public override eCondition CondCode
		{
			get
			{
				return eCondition.Mandatory;
			}
		}

		#endregion

		#region ContentDescription

		public override string ContentDescription
		{
			get { return "Data Format"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				// Field 313 is also described by Info_09_313_FWS_2011.
				return 313;
			}
		}

		#endregion

		#region RecordType

		public override uint RecordType
		{
			get
			{
				return 9;
			}
		}

		#endregion

		#endregion
	}
}
