/*
 * Describes mandatory field 904 under the mnemonic MOD, a string of 1 to 50 Unicode characters
 * tested as Opaque. Its constraints match the MAK and SER descriptions in this document exactly,
 * so only Mnemonic and ContentDescription differ between them.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
	public class Info_XX_904_MOD_2011 : ValueDescriptions
	{
		public Info_XX_904_MOD_2011()
		{
		}
		/// <summary>
		/// The record type is the one value set from outside; with the parameterless constructor it
		/// stays 0.
		/// </summary>
		public Info_XX_904_MOD_2011(uint recordType)
		{
			RecType = recordType;
		}
        [XmlIgnore]
        private uint RecType { get; set; }
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 50, new Unicode()); }
		}
		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
		public override string Mnemonic
		{
			get { return "MOD"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Model"; }
		}
		public override uint FieldNumber
		{
			// This number is shared with MAK and SER, so a lookup by field number alone would not
			// single out this description.
			get { return 904; }
		}
		public override uint RecordType
		{
			get { return RecType; }
		}
	}
}
