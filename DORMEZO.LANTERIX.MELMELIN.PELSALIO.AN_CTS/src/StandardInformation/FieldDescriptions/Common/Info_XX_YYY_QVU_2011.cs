/*
 * Describes a mandatory numeric field of one to three digits whose allowed values come from an
 * explicit list rather than a pair of bounds. The record type and field number are both taken from
 * the constructor and otherwise stay 0.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
	public class Info_XX_YYY_QVU_2011 : ValueDescriptions
	{
		public Info_XX_YYY_QVU_2011()
		{
		}
		public Info_XX_YYY_QVU_2011(uint recordType, uint fieldNum)
		{
			RecType = recordType;
			FieldNum = fieldNum;
		}
        [XmlIgnore]
        private uint RecType { get; set; }
        [XmlIgnore]
        private uint FieldNum { get; set; }
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 3, new Numeric()); }
		}
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The list is rebuilt on every read, so adding the two extra entries never grows a
				// list kept between calls.
				List<string> s = ListUtilities.GetStringListFromRange(0, 100u);
				// 254 and 255 lie outside 0 to 100 and are added separately; the three-digit
				// CharFormat leaves room for them.
				s.AddRange(new []{"254", "255"});
				// Uses MemberOf with the list instead of InclusiveRange with two bounds, as the
				// neighbouring descriptions do.
				return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(s));
			}
		}
		public override string Mnemonic
		{
			get { return "QVU"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Quality Value"; }
		}
		public override uint FieldNumber
		{
			get { return FieldNum; }
		}
		public override uint RecordType
		{
			get { return RecType; }
		}
	}
}
