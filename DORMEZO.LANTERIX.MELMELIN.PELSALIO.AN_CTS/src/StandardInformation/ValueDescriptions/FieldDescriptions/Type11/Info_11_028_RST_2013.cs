/*
 * Describes the mandatory RST subfield of record type 11, field 28: Numeric characters read as a
 * PositiveInteger and checked against an InclusiveRange. Each getter returns a new object or a
 * constant on every read, so the class keeps no state and needs no call order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.SupportClasses;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
	public class Info_11_028_RST_2013 : ValueDescriptions
	{
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
		CharFormat
		{
			get
			{
				// Passes 1 and 11; eleven matches the digit count of the upper range bound
				// "99999999999" below.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
						1,
						11,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric()
				                      );
			}
		}
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
		ValueConstraints
		{
			get
			{
				// "99999999999" has eleven digits and is greater than both Int32.MaxValue
				// (2147483647) and UInt32.MaxValue (4294967295); here it is written as a string
				// literal. Both flags are false, the same as in SID.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
						eValueType.PositiveInteger,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange(
				                      "1",
				                      "99999999999",
				                      false,
				                      false
						              )
				                      );
			}
		}
		public override string Mnemonic
		{
			get { return "RST"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Relative Start Time"; }
		}
		public override uint RecordType
		{
			get { return 11; }
		}
		public override uint FieldNumber
		{
			get { return 28; }
		}
	}

}
