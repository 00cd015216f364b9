/*
 * Describes the TRK subfield of record type 11, field 28 as a list of non-negative integers
 * separated by '|'. The character check and the value check each receive the separator on their
 * own, and a ListInclusiveRange test applies the bounds "0" and "9999". Each getter builds new
 * objects on every read, and the condition is Dependent.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.SupportClasses;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
	public class Info_11_028_TRK_2013 : ValueDescriptions
	{
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
		CharFormat
		{
			get
			{
				// Passes 1 and 49994 with a NumericSpecial type. Here '|' is narrowed to a byte;
				// the character's code is 124, so the value fits.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
						1,
						49994,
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
				// The separator is passed here again as the char '|', apart from the byte given to
				// NumericSpecial above. Both must be changed together, or a value could pass one
				// check and fail the other. For example, "3|12|9999" uses only digits and '|', and
				// each of its numbers lies within 0 to 9999.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
						eValueType.NonNegativeInteger,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.ListInclusiveRange(
				                      "0",
				                      "9999",
				                      false,
				                      false,
				                      '|'
						              )
				                      );
			}
		}
		public override string Mnemonic
		{
			get { return "TRK"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}
		public override string ContentDescription
		{
			get { return "Track and Channel Number List"; }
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
