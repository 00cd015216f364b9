/*
 * Describes mandatory field 995 under the mnemonic ACN, a positive integer of one to three digits
 * between 1 and 255, for the record type handed to the constructor. The ASP description in this
 * document also reports field 995 but is optional, so the two are told apart by mnemonic.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
	public class Info_XX_995_ACN_2011 : ValueDescriptions
	{
		public Info_XX_995_ACN_2011()
		{
		}
		/// <summary>
		/// Without this overload RecType keeps its default of 0.
		/// </summary>
		public Info_XX_995_ACN_2011(uint recordType)
		{
			RecType = recordType;
		}
        [XmlIgnore]
        private uint RecType { get; set; }
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 3, new Numeric()); }
		}
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Three digits can reach 999, so a value like "256" satisfies CharFormat and is
				// held back only by the upper bound 255; "0" is likewise excluded by the lower
				// bound.
				return new ValueConstraints(eValueType.PositiveInteger,
                                            new InclusiveRange("1", "255"));
			}
		}
		public override string Mnemonic
		{
			get { return "ACN"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Associated Context Number"; }
		}
		public override uint FieldNumber
		{
			get { return 995; }
		}
		public override uint RecordType
		{
			get { return RecType; }
		}
	}
}
