/*
 * Describes field 9, a mandatory positive integer written with one to five digits, for whichever
 * record type the constructor is given; the field number itself is fixed in code.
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
	public class Info_XX_009_THPS_2011 : ValueDescriptions
	{
		public Info_XX_009_THPS_2011()
		{
		}
		/// <summary>
		/// Without this overload RecType stays at 0, and RecordType returns 0.
		/// </summary>
		public Info_XX_009_THPS_2011(uint recordType)
		{
			RecType = recordType;
		}
        [XmlIgnore]
        private uint RecType { get; set; }
		public override CharacterConstraints CharFormat
		{
			// Five digits is the length of the largest allowed value, 99999.
			get { return new CharacterConstraints(1, 5, new Numeric()); }
		}
		public override ValueConstraints ValueConstraints
		{
			// The string "0" passes the one-to-five-digit format but sits below the lower bound
			// "1", so the range is what rejects zero.
			get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999")); }
		}
		public override string Mnemonic
		{
			get { return "THPS"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Transmitted Horizontal Pixel Scale"; }
		}
		public override uint FieldNumber
		{
			get { return 9; }
		}
		public override uint RecordType
		{
			get { return RecType; }
		}
	}
}
