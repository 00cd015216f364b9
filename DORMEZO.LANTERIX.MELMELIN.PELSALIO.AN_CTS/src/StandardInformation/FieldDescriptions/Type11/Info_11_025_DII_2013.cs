/*
 * Defines the mandatory diarization indicator subfield of field 25 in record type 11 as fixed
 * property overrides. A one-digit numeric character format works with a value set holding only 0
 * and 1. CharFormat and ValueConstraints build a new object on each read, and the other getters
 * return constants, so reads share no state.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
	/// <summary>
	/// Mandatory diarization indicator of field 25.
	/// </summary>
	public class Info_11_025_DII_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// One digit is enough because the value below may only be 0 or 1. Widening that
				// set past 9 would need a longer length here as well.
				return new CharacterConstraints(1, 1, new Numeric());
			}
		}
		public override eCondition CondCode
		{
			get
			{
				return eCondition.Mandatory;
			}
		}
		public override string ContentDescription
		{
			get
			{
				return "Diarization Indicator";
			}
		}
		public override uint FieldNumber
		{
			get
			{
				return 25u;
			}
		}
		public override string Mnemonic
		{
			get
			{
				return "DII";
			}
		}
		public override uint RecordType
		{
			get
			{
				return 11u;
			}
		}
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The two limits work together. "1" fits the one-digit format and is in the set.
				// "2" fits the format but is not in the set. "01" fails the length of one.
				return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string> { "0", "1" }, false));
			}
		}
	}
}
