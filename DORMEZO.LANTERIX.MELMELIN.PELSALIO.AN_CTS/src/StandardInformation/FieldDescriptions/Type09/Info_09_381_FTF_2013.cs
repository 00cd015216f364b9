/*
 * Describes field 381 of record type 9 as a mandatory field whose text is three numeric
 * characters. Its value must be a positive integer taken from the 2013 table of codes for field
 * numbers used for feature color. Every property is an override on ValueDescriptions, and the two
 * constraint getters construct fresh objects on each read.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
	public class Info_09_381_FTF_2013 : ValueDescriptions
	{
		override public CharacterConstraints CharFormat
		{
			get
			{
				// The minimum and maximum are both 3, so this is a fixed-size numeric format
				// rather than a range of sizes.
				return new CharacterConstraints(3, 3, new Numeric());
			}
		}
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// MemberOfTable is built over the table from AnsiPelsalioTables2013, brought in by
				// the static using. A different table listing would change which codes pass.
				return new ValueConstraints(eValueType.PositiveInteger, new MemberOfTable<string>(AnsiPelsalioTables2013.TableEfsCodesForFieldNumbersUsedForFeatureColor, true, true));
			}
		}
		override public string Mnemonic { get { return "FTF"; } }
		/// <summary>
		/// Mandatory means a record type 9 that carries this group must supply field 381.
		/// </summary>
		override public eCondition CondCode { get { return eCondition.Mandatory; } }
		override public string ContentDescription { get { return "Feature - Field Number"; } }
		override public uint FieldNumber { get { return 381; } }
		override public uint RecordType { get { return 9; } }
	}
}
