/*
 * Holds the subfield descriptions for record type 9 fields 331 to 335. Each class overrides
 * ValueDescriptions and returns fixed metadata: record type, field number, mnemonic, content
 * description and condition code. Each class also returns two checks. CharFormat bounds the length
 * and sets the character class. ValueConstraints pairs a value type with a range, an explicit
 * list, a table lookup or a single allowed string. Several classes share one field number and
 * differ only by Mnemonic, so the field number alone does not pick one description. Every
 * CharFormat and ValueConstraints getter builds a new object on each read, so callers never share
 * a constraint instance.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
	#region Public Classes

	/// <summary>
	/// Theta subfield of field 331. It and the next three classes all return FieldNumber 331, and
	/// Mnemonic is what tells them apart.
	/// </summary>
	public class Info_09_331_MTD_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Up to three digits would allow 999, so the range below does the real bounding: "360"
			// passes this format but fails the value check.
			get { return new CharacterConstraints(1, 3, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Theta Degrees"; }
		}

		public override uint FieldNumber
		{
			get { return 331; }
		}

		public override string Mnemonic
		{
			get { return "MTD"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Accepts 0 through 359 inclusive of both ends as written, so "359" passes and "360"
			// does not.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "359", false, false)); }
		}

		#endregion
	}

	public class Info_09_331_MTY_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Exactly one letter. Which letters are valid is decided by the table lookup in
			// ValueConstraints, not by this format.
			get { return new CharacterConstraints(1, 1, new Alphabetic()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Minutia Type"; }
		}

		public override uint FieldNumber
		{
			get { return 331; }
		}

		public override string Mnemonic
		{
			get { return "MTY"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// A String value that must appear in the 2011 table of EFS minutia type codes; the
			// format check alone would accept any single letter.
			get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableEfsCodesForMinutiaTypes, true, true)); }
		}

		#endregion
	}

	public class Info_09_331_MXC_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Five digits and the 0 to 99999 range below agree exactly, so any one-to-five-digit
			// numeric string passes both checks.
			get { return new CharacterConstraints(1, 5, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "X Coordinate"; }
		}

		public override uint FieldNumber
		{
			get { return 331; }
		}

		public override string Mnemonic
		{
			get { return "MXC"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
		}

		#endregion
	}

	public class Info_09_331_MYC_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Same shape as the X coordinate above: one to five digits, checked against 0 to
			// 99999.
			get { return new CharacterConstraints(1, 5, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Y Coordinate"; }
		}

		public override uint FieldNumber
		{
			get { return 331; }
		}

		public override string Mnemonic
		{
			get { return "MYC"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
		}

		#endregion
	}

	/// <summary>
	/// The only field 332 description shown, and the only subfield in this group whose format
	/// allows letters and digits together.
	/// </summary>
	public class Info_09_332_MRA_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Between five and eight alphanumeric characters, so a four-character code fails this
			// format whatever the table holds.
			get { return new CharacterConstraints(5, 8, new Alphanumeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "EFS Minutiae Ridge Count Algorithm"; }
		}

		public override uint FieldNumber
		{
			get { return 332; }
		}

		public override string Mnemonic
		{
			get { return "MRA"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Membership in the 2011 table of ridge count algorithm codes decides validity once
			// the length and character class pass.
			get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableEfsCodesForMinutiaRidgeCountAlgorithms, true, true)); }
		}

		#endregion
	}

	/// <summary>
	/// MIA and MIB have the same format, type and range, and are told apart only by Mnemonic and
	/// description.
	/// </summary>
	public class Info_09_333_MIA_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Four digits admit "0" and "0000", but the value check below starts at 1, so both
			// fail there.
			get { return new CharacterConstraints(1, 4, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Minutia Index A"; }
		}

		public override uint FieldNumber
		{
			get { return 333; }
		}

		public override string Mnemonic
		{
			get { return "MIA"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// PositiveInteger with a lower bound of 1 excludes zero. 9999 is the largest value
			// that fits the four-digit format, so the upper bound never cuts off a well-formed
			// value.
			get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9999", false, false)); }
		}

		#endregion
	}

	public class Info_09_333_MIB_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 4, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Minutia Index B"; }
		}

		public override uint FieldNumber
		{
			get { return 333; }
		}

		public override string Mnemonic
		{
			get { return "MIB"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Same bounds as MIA above, 1 to 9999.
			get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9999", false, false)); }
		}
		#endregion
	}

	/// <summary>
	/// Ridge count subfield of field 333, limited to two digits.
	/// </summary>
	public class Info_09_333_MIR_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 2, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Ridge Count"; }
		}

		public override uint FieldNumber
		{
			get { return 333; }
		}

		public override string Mnemonic
		{
			get { return "MIR"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// A ridge count of 0 passes here. Accepted values run from 0 to 99, and 99 fits the
			// two-digit format.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false)); }
		}
		#endregion
	}

	/// <summary>
	/// MRN and MRS return Mandatory, while the other three field 333 subfields above return
	/// Dependent.
	/// </summary>
	public class Info_09_333_MRN_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// One digit admits 0 to 9, while the value check stops at 7, so "8" and "9" fit the
			// format but fail the range.
			get { return new CharacterConstraints(1, 1, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}

		public override string ContentDescription
		{
			get { return "Reference Number"; }
		}

		public override uint FieldNumber
		{
			get { return 333; }
		}

		public override string Mnemonic
		{
			get { return "MRN"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Lower bound 0 is allowed here, unlike the minutia indexes of the same field, which
			// start at 1.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "7", false, false)); }
		}
		#endregion
	}

	public class Info_09_333_MRS_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 1, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}

		public override string ContentDescription
		{
			get { return "Residual"; }
		}

		public override uint FieldNumber
		{
			get { return 333; }
		}

		public override string Mnemonic
		{
			get { return "MRS"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// The allowed values are listed rather than given as a range: only "0" or "1". A value
			// such as "2" fits the one-digit format and still fails.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string> { "0", "1" }, false)); }
		}
		#endregion
	}

	/// <summary>
	/// Sole subfield of field 334 shown here. It carries a single flag letter rather than a number.
	/// </summary>
	public class Info_09_334_NMIN_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// One letter, so a longer string such as "YES" fails the format before the equality
			// check matters.
			get { return new CharacterConstraints(1, 1, new Alphabetic()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "EFS No Minutia Present"; }
		}

		public override uint FieldNumber
		{
			get { return 334; }
		}

		public override string Mnemonic
		{
			get { return "NMIN"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Only the exact string "Y" satisfies this constraint; any other single letter, such
			// as "N", passes the format but fails here.
			get { return new ValueConstraints(eValueType.String, new Equals("Y", false)); }
		}
		#endregion
	}

	/// <summary>
	/// Field 335 groups five subfields: X and Y for point A, X and Y for point B, and a confidence
	/// value. All of them return Dependent.
	/// </summary>
	public class Info_09_335_ACX_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Each point coordinate uses the same one-to-five-digit numeric shape as the field 331
			// coordinates.
			get { return new CharacterConstraints(1, 5, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "X Coordinate Point A"; }
		}

		public override uint FieldNumber
		{
			get { return 335; }
		}

		public override string Mnemonic
		{
			get { return "ACX"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Bounds 0 to 99999 match the five-digit format, so only non-digits or an over-long
			// string fail.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
		}
		#endregion
	}

	public class Info_09_335_ACY_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 5, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Y Coordinate Point A"; }
		}

		public override uint FieldNumber
		{
			get { return 335; }
		}

		public override string Mnemonic
		{
			get { return "ACY"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Y of point A is checked exactly like X of point A.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
		}
		#endregion
	}

	public class Info_09_335_BCX_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Point B coordinates repeat the point A format.
			get { return new CharacterConstraints(1, 5, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "X Coordinate Point B"; }
		}

		public override uint FieldNumber
		{
			get { return 335; }
		}

		public override string Mnemonic
		{
			get { return "BCX"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Same 0 to 99999 bounds as the point A coordinates.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
		}

		#endregion
	}

	public class Info_09_335_BCY_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 5, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Y Coordinate Point B"; }
		}

		public override uint FieldNumber
		{
			get { return 335; }
		}

		public override string Mnemonic
		{
			get { return "BCY"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Y of point B is checked exactly like X of point B.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
		}

		#endregion
	}

	/// <summary>
	/// Confidence value of field 335, the only subfield of that field that is not a coordinate.
	/// </summary>
	public class Info_09_335_MCV_2011 : ValueDescriptions
	{
		#region Public Override Properties

		public override CharacterConstraints CharFormat
		{
			// Two digits at most, the same width as the ridge count in field 333.
			get { return new CharacterConstraints(1, 2, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Confidence Value"; }
		}

		public override uint FieldNumber
		{
			get { return 335; }
		}

		public override string Mnemonic
		{
			get { return "MCV"; }
		}

		public override uint RecordType
		{
			get { return 9; }
		}

		public override ValueConstraints ValueConstraints
		{
			// The range 0 to 99 fits the two-digit format, and as for the ridge count of field
			// 333, 0 is accepted.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false)); }
		}

		#endregion
	}

	#endregion
}
