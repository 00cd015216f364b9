/*
 * Describes one subfield of record type 11, field 28 by overriding ValueDescriptions with fixed
 * answers: optional Unicode text with an Opaque value test. Every getter builds or returns a
 * constant on each read, so the class holds no state and its properties can be read in any order.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
	public class Info_11_028_COM_2013 : ValueDescriptions
	{
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
		CharFormat
		{
			get
			{
				// Passes 1 and null as the two numeric arguments, so the second one must accept
				// null here, unlike the 14 and 14 given in the END, SRT, TET and TST descriptions.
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
			get { return "COM"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Optional; }
		}
		public override string ContentDescription
		{
			get { return "Comment"; }
		}
		public override uint RecordType
		{
			get { return 11; }
		}
		/// <summary>
		/// Every field 28 description in this folder returns 11 and 28, so only Mnemonic tells them
		/// apart.
		/// </summary>
		public override uint FieldNumber
		{
			get { return 28; }
		}
	}

}
