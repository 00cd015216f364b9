/*
 * Describes field 308 of record type 9, an Optional entry with the mnemonic "RQM", through fixed
 * overrides of ValueDescriptions. Characters are limited to the Hexadecimal type with the
 * arguments 1 and 50000. The value test is a Complex instance with no arguments. Each read of a
 * property builds a fresh object. The aliases inside the namespace make the bare names
 * CharacterConstraints and ValueConstraints bind to the classes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Implementation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
	using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

	public class Info_09_308_RQM_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// 50000 is half the 100000 used by the ridge flow and ridge wavelength maps, and
				// this field uses Hexadecimal where those use Base64 and Alphanumeric.
				return new CharacterConstraints(1, 50000, new Hexadecimal());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Complex takes no table, bound or literal here, so any narrowing beyond the
				// character format lies inside that class.
				return new ValueConstraints(eValueType.String, new Complex());
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "RQM";
			}
		}

		#endregion

		#region Condition

		public override eCondition CondCode
		{
			get
			{
				// Optional, like the other map fields 310 and 312, whereas the format and
				// frequency fields in this group are Mandatory.
				return eCondition.Optional;
			}
		}

		#endregion

		#region ContentDescription

		public override string ContentDescription
		{
			get { return "EFS Ridge Quality Map"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				return 308;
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
