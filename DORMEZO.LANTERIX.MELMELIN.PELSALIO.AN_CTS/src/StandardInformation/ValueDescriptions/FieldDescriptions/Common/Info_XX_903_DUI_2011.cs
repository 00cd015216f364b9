/*
 * Describes optional field 903, a printable ASCII string of 13 to 16 characters. Its record type
 * comes from the constructor while the field number is fixed, and each getter builds its result
 * anew on every read.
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
	public class Info_XX_903_DUI_2011 : ValueDescriptions
	{
		public Info_XX_903_DUI_2011()
		{
		}
		/// <summary>
		/// If the parameterless constructor is used instead, RecType stays 0.
		/// </summary>
		public Info_XX_903_DUI_2011(uint recordType)
		{
			RecType = recordType;
		}
        [XmlIgnore]
        private uint RecType { get; set; }
		public override CharacterConstraints CharFormat
		{
			// Lengths from 13 to 16 are given here, so a shorter value such as one of 12
			// characters would fall outside them.
			get { return new CharacterConstraints(13, 16, new AsciiPrintable()); }
		}
		public override ValueConstraints ValueConstraints
		{
			// Complex is built with no arguments, so this file configures no further pattern for
			// the string.
			get { return new ValueConstraints(eValueType.String, new Complex()); }
		}
		public override string Mnemonic
		{
			get { return "DUI"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Optional; }
		}
		public override string ContentDescription
		{
			get { return "Device Unique Identifier"; }
		}
		public override uint FieldNumber
		{
			get { return 903; }
		}
		public override uint RecordType
		{
			get { return RecType; }
		}
	}
}
