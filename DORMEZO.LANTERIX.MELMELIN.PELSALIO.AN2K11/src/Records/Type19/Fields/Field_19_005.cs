/*
 * Specializes a parsed type 19 field as "Plantar Capture Date". Without a Test override, only the
 * base Field checks run on it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
	public class Field_19_005 : Field
	{
		public Field_19_005() { }

		public Field_19_005(Field baseField)
			: base(baseField)
		{
			Name = "Plantar Capture Date";
			Abbreviation = "PCD";
			// The condition stays Unknown rather than mandatory or optional.
			Condition = eCondition.Unknown;
		}
	}
}
