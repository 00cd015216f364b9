/*
 * Describes the mandatory SIL subfield of record type 11, field 32 as a list of non-negative
 * integers separated by '|', checked by a ListInclusiveRange test with bounds "0" and "999999".
 * The character type and the value test each receive the separator on their own. Each getter
 * builds new objects on every read, so no state is kept.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.SupportClasses;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
	public class Info_11_032_SIL_2013 : ValueDescriptions
	{
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
		CharFormat
		{
			get
			{
				// Passes 1 and 4199999 with NumericSpecial. Here '|' is narrowed to a byte; its
				// code of 124 fits.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
						1,
						4199999,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.NumericSpecial(
				                      (byte)'|'
						              )
				                      );
			}
		}
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
		ValueConstraints
		{
			get
			{
				// The separator appears again as the char '|' and must stay the same as the byte
				// above. The bounds 0 to 999999 are wider than SID's range of 1 to 600000. For
				// example, "12|600000|0" uses only digits and '|', and each of its numbers lies
				// within 0 to 999999.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
						eValueType.NonNegativeInteger,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.ListInclusiveRange(
				                      "0",
				                      "999999",
				                      false,
				                      false,
				                      '|'
						              )
				                      );
			}
		}
		public override string Mnemonic
		{
			get { return "SIL"; }
		}
		public override eCondition CondCode
		{
			// Mandatory, while SCT, the other field 32 description here, is Optional.
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Segment Identifier List"; }
		}
		public override uint RecordType
		{
			get { return 11; }
		}
		public override uint FieldNumber
		{
			get { return 32; }
		}
	}

}
