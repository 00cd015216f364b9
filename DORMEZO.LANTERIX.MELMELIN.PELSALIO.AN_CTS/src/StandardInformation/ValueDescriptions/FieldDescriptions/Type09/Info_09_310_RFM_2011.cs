/*
 * Describes field 310 of record type 9, an Optional entry with the mnemonic "RFM", through fixed
 * overrides of ValueDescriptions. Its characters are of the Base64 type with the arguments 1 and
 * 100000. Its value test is a Complex instance with no arguments. Each property read creates new
 * objects, so callers never share instances through this class. The aliases inside the namespace
 * block bind the bare names CharacterConstraints and ValueConstraints to the classes.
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

	public class Info_09_310_RFM_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// 100000 matches the ridge wavelength map on field 312 and is twice the 50000 of
				// the ridge quality map; only this map field uses Base64.
				return new CharacterConstraints(1, 100000, new Base64());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// No table, range or literal is given here, so any check beyond the Base64
				// character format is defined inside Complex.
				return new ValueConstraints(eValueType.String, new Complex());
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "RFM";
			}
		}

		#endregion

		#region Condition

		public override eCondition CondCode
		{
			get
			{
				// Optional, so unlike the Mandatory fields in this group this one may be left out.
				return eCondition.Optional;
			}
		}

		#endregion

		#region ContentDescription

		public override string ContentDescription
		{
			get { return "EFS Ridge Flow Map"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				return 310;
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
