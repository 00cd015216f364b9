/*
 * Describes the mandatory item at field 46, a single Alphabetic_An2K13 character that must be X, A
 * or D. The record type is not fixed: the constructor stores it, and RecordType returns it, so one
 * class can describe this field in any record type. The parameterless constructor leaves the
 * stored value at its default of 0.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
	public class Info_XX_046_SSC_2013 : ValueDescriptions
	{
		/// <summary>
		/// Holds the record type; it is only set from the constructor through RecType.
		/// </summary>
		private uint _rt;

		/// <summary>
		/// Leaves the record type at 0, so RecordType returns 0 for instances built this way.
		/// </summary>
		public Info_XX_046_SSC_2013() { }

		public Info_XX_046_SSC_2013(uint recordType)
		{
			// Stores the given record type so that RecordType can report it.
			RecType = recordType;
		}

		/// <summary>
		/// Private property marked XmlIgnore, so XML serialization skips it.
		/// </summary>
		[XmlIgnore]
		private uint RecType
		{
			get { return _rt; }
			set { _rt = value; }
		}

		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Alphabetic_An2K13()); } }
		/// <summary>
		/// Only X, A or D are accepted, and the format also limits the value to exactly one
		/// character.
		/// </summary>
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string>() { "X", "A", "D" }, false)); } }

		public override string Mnemonic { get { return "SSC"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Subject Status Code"; } }
		public override uint FieldNumber { get { return 46; } }
		/// <summary>
		/// Returns whatever the constructor stored, unlike the fixed record numbers in the other
		/// descriptions.
		/// </summary>
		public override uint RecordType { get { return RecType; } }
	}
}
