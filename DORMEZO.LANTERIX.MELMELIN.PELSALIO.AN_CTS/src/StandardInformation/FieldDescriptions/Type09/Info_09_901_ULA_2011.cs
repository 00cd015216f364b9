/*
 * Describes field 901 of record type 9 as an optional string of 22 to 300 characters. The
 * characters are alphanumeric plus two extra bytes, and the value is checked by a Complex value
 * test. It derives directly from ValueDescriptions, so each property here is the complete answer
 * for this field.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
	public class Info_09_901_ULA_2011 : ValueDescriptions
	{
		override public CharacterConstraints CharFormat
		{
			get
			{
				// The byte array passes comma and hyphen as the only special characters
				// AlphanumericSpecial accepts beyond letters and digits. Adding or removing a byte
				// here changes which separators the field may contain.
				return new CharacterConstraints(22, 300, new AlphanumericSpecial(new byte[] { (byte)',', (byte)'-' }));
			}
		}
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// With eValueType.String, the content rule comes from the Complex test rather than
				// from a numeric range.
				return new ValueConstraints(eValueType.String, new Complex());
			}
		}
		override public string Mnemonic { get { return "ULA"; } }
		/// <summary>
		/// Optional, unlike the mandatory field descriptions nearby.
		/// </summary>
		override public eCondition CondCode { get { return eCondition.Optional; } }
		override public string ContentDescription { get { return "Universal Latent Annotation"; } }
		override public uint FieldNumber { get { return 901; } }
		override public uint RecordType { get { return 9; } }
	}
}
