/*
 * Describes the CODC subfield of record type 11, field 14 as a non-negative table code. The using
 * static import exposes AnsiPelsalioTables2013, and MemberOfTable<uint> is handed
 * TableCodecTypeCodes, built the same way as CONC in field 13.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
	using Library_AN.Enumerations;
	using Library_AN.CharacterEncodings.CharacterConstraints;
	using Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
	using Library_AN.Values;
	using Library_AN.Values.ValueDescriptions;
	using Library_AN.Values.ValueDescriptions.ValueConstraints;
	using Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
	using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

	/// <summary>
	/// AN/CTS INFO_11_014_CODC_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_014_CODC_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "CODC"; } }
		public override string ContentDescription { get { return "Codec Code"; } }
		/// <summary>
		/// Dependent, unlike CONC, which is Mandatory despite the same table-based construction.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 14; } }

		public override CharacterConstraints CharFormat
		{
			// Passes the same 1, 2 and Numeric arguments as CONC.
			get { return new CharacterConstraints(1, 2, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// A new MemberOfTable is created on every read, each referencing TableCodecTypeCodes
			// with both flags true.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableCodecTypeCodes, true, true)); }
		}
    }
}
