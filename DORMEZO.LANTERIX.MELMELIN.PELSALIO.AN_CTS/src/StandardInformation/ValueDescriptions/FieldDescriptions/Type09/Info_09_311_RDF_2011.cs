/*
 * Describes field 311 of record type 9 as a Mandatory three-character code with the mnemonic
 * "RDF", checked against the ridge flow map data representation format table, through fixed
 * overrides of ValueDescriptions. The character type is Alphanumeric, so digits are allowed where
 * the ridge quality format on field 309 allows only letters. Each getter returns a newly built
 * object. The aliases inside the namespace make the bare names CharacterConstraints and
 * ValueConstraints resolve to the classes.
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

	public class Info_09_311_RDF_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// Arguments 3 and 3 fix the length at three. Alphanumeric lets a table code
				// containing a digit pass this stage, which the Alphabetic format on field 309
				// would reject.
				return new CharacterConstraints(3, 3, new Alphanumeric());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Codes come from TableRidgeFlowMapDataRepresentationFormatOptions; both true
				// flags are forwarded unchanged.
				return new ValueConstraints(eValueType.String,
					   new MemberOfTable<string>(AnsiPelsalioTables2011.TableRidgeFlowMapDataRepresentationFormatOptions, true, true));
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				// The same mnemonic is returned by Info_09_309_RDF_2011, so a lookup by mnemonic
				// must also use field number 311.
				return "RDF";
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
			get { return "Ridge Flow Data Format"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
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
