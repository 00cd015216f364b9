/*
 * Describes field 309 of record type 9 as a Mandatory three-letter code with the mnemonic "RDF",
 * checked against the ridge quality map data representation format table, through fixed overrides
 * of ValueDescriptions. The character format admits only Alphabetic characters with both arguments
 * set to 3. Each getter builds a new object on every read. The aliases inside the namespace make
 * the bare class names resolve past the outer namespaces of the same name.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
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

	public class Info_09_309_RDF_2011: ValueDescriptions
	{
		
		#region ValueDescriptions Member
		
		#region CharFormat
				
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Equal arguments of 3 admit exactly three characters, so a two-letter or
				// four-letter entry fails before the table lookup matters.
				return new CharacterConstraints(3, 3, new Alphabetic());
			}
		}
		
		#endregion

		#region ValueConstraints
		
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Codes are taken from TableRidgeQualityMapDataRepresentationFormatOptions; both
				// true flags go to MemberOfTable unchanged.
				return new ValueConstraints(eValueType.String, 
					   new MemberOfTable<string>(AnsiPelsalioTables2011.TableRidgeQualityMapDataRepresentationFormatOptions, true, true));
			}
		}
		
		#endregion

		#region Mnemonic
		
		public override string Mnemonic
		{
			get
			{
				// Info_09_311_RDF_2011 returns the same mnemonic for field 311, so the mnemonic
				// must be paired with the field number to pick one description.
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
			 get { return "ridge quality data format"; }
		}
		
		#endregion
		
		#region FieldNumber
		
		public override uint FieldNumber
		{
			get
			{
				return 309;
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
