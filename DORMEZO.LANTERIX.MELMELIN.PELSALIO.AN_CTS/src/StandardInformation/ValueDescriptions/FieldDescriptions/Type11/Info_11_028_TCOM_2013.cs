/*
 * Describes the TCOM subfield of record type 11, field 28 as optional Unicode text with an Opaque
 * value test. Its CharFormat, ValueConstraints, CondCode, RecordType and FieldNumber match the COM
 * description exactly; only Mnemonic and ContentDescription differ. Each getter returns a new
 * object or a constant on every read.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
	public class Info_11_028_TCOM_2013 : ValueDescriptions
	{
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
		CharFormat
		{
			get
			{
				// Passes 1 and null as the numeric arguments, the same pair as COM and RET, so the
				// second one must accept null.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
						1,
						null,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Unicode()
				                      );
			}
		}
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
		ValueConstraints
		{
			get
			{
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
						eValueType.String,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Opaque()
				                      );
			}
		}
		public override string Mnemonic
		{
			get { return "TCOM"; }
		}
		/// <summary>
		/// Optional, as COM is; the two descriptions can be told apart only by Mnemonic.
		/// </summary>
		public override eCondition CondCode
		{
			get { return eCondition.Optional; }
		}
		public override string ContentDescription
		{
			get { return "Timing Comments"; }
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
