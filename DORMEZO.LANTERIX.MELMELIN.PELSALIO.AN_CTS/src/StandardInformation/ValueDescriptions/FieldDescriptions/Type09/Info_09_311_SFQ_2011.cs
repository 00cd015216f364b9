/*
 * Describes field 311 of record type 9 as a Mandatory numeric value with the mnemonic "SFQ",
 * through fixed overrides of ValueDescriptions. It applies the same pair of checks as GSZ and FWS.
 * First, one or two Numeric characters; then a positive integer within an inclusive range given as
 * the strings "1" and "41". Each getter builds a fresh object on every read. The namespace-level
 * aliases keep the bare class names bound to the classes.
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

	public class Info_09_311_SFQ_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// Up to two digits pass here, including "00" and "99", so bounds beyond that come
				// from the range test.
				return new CharacterConstraints(1, 2, new Numeric());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Trace: "1" and "41" are accepted, while "0" and "50" fit the two-digit format
				// but fall outside "1" to "41"; the false flags go to InclusiveRange unchanged.
				return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "41", false, false));
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "SFQ";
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
			get { return "Sampling Frequency"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				// Field 311 is also described by Info_09_311_RDF_2011.
				return 311;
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
