/*
 * Specializes a parsed type 18 field as "Sample Type". Without a Test override, only the base
 * Field checks run on it.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
	public class Field_18_010 : Field
	{
		public Field_18_010() { }

		public Field_18_010(Field baseField)
			: base(baseField)
		{
			Name = "Sample Type";
			Abbreviation = "STY";
			// The condition stays Unknown rather than mandatory or optional.
			Condition = eCondition.Unknown;
		}
	}
}
