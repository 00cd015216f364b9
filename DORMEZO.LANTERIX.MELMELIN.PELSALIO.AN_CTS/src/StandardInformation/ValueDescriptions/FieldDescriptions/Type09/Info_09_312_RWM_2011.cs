/*
 * Describes field 312 of record type 9, an Optional entry with the mnemonic "RWM", through fixed
 * overrides of ValueDescriptions. Its characters are of the Alphanumeric type with the arguments 1
 * and 100000. Its value test is a Complex instance with no arguments. Every property read creates
 * new objects, so no instance is shared between callers. The aliases inside the namespace block
 * bind CharacterConstraints and ValueConstraints to the classes rather than to the outer
 * namespaces.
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

	public class Info_09_312_RWM_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// The same 100000 as the ridge flow map, but Alphanumeric where that field uses
				// Base64.
				return new CharacterConstraints(1, 100000, new Alphanumeric());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Nothing narrows the string here beyond the character format, unless Complex
				// itself does.
				return new ValueConstraints(eValueType.String, new Complex());
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "RWM";
			}
		}

		#endregion

		#region Condition

		public override eCondition CondCode
		{
			get
			{
				// Optional, matching fields 308 and 310, so a record may lack this field.
				return eCondition.Optional;
			}
		}

		#endregion

		#region ContentDescription

		public override string ContentDescription
		{
			get { return "EFS Ridge Wavelength Map"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				return 312;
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
