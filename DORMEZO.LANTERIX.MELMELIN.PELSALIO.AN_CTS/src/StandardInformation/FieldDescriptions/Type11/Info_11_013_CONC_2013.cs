/*
 * Describes the CONC subfield of record type 11, field 13, a Mandatory non-negative code whose
 * accepted values come from a lookup table. The using static directive lets AnsiPelsalioTables2013
 * be named without its containing type, and a new MemberOfTable<uint> is handed
 * TableAudioVisualContainerCodes on each read.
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
	/// AN/CTS INFO_11_013_CONC_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_013_CONC_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "CONC"; } }
		public override string ContentDescription { get { return "Container Code"; } }
		/// <summary>
		/// The only Mandatory entry in field 13, since COM and ECON return Dependent.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 13; } }

		public override CharacterConstraints CharFormat
		{
			// Takes the same 1, 2 and Numeric arguments as CODC, which also draws its values from
			// a table.
			get { return new CharacterConstraints(1, 2, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// The uint type argument matches NonNegativeInteger. The two true flags are also
			// passed by CODC.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableAudioVisualContainerCodes, true, true)); }
		}
    }
}
