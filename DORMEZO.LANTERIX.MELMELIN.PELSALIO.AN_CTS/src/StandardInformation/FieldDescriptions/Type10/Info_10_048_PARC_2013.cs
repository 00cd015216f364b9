/*
 * Describes record type 10, field 48 with mnemonic PARC: a dependent-condition string of Unicode
 * characters, with bounds of 1 and 30, whose value test is Opaque. Each getter returns a constant
 * or builds a fresh constraint object, so the description holds no state and callers may read its
 * properties in any order.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
	public class Info_10_048_PARC_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// A new object is made on each read, so callers never share one instance or see
			// another caller's changes to it.
			get { return new CharacterConstraints(1u, 30u, new Unicode()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Patterned Injury - ADA Reference Code List"; }
		}

		public override uint FieldNumber
		{
			get { return 48u; }
		}

		public override string Mnemonic
		{
			get { return "PARC"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
	}
}
