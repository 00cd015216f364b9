/*
 * Gives the rules for the TDT subfield of record type 11, field 28: Numeric characters, a String
 * value checked by a Complex test, and an optional condition. Its CharFormat, ValueConstraints and
 * CondCode match ORD exactly, so only Mnemonic and ContentDescription separate the two. Getters
 * allocate new objects on every read.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.SupportClasses;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
	public class Info_11_028_TDT_2013 : ValueDescriptions
	{
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
		CharFormat
		{
			get
			{
				// Passes 8 as both numeric arguments, as ORD does; the START and END time
				// descriptions of this field use 14.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
						8,
						8,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric()
				                      );
			}
		}
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
		ValueConstraints
		{
			get
			{
				// String with a Complex test, the same pairing as ORD, END, SRT, TET and TST.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
						eValueType.String,
						new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Complex()
				                      );
			}
		}
		public override string Mnemonic
		{
			get { return "TDT"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Optional; }
		}
		public override string ContentDescription
		{
			get { return "Tagged Date"; }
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
