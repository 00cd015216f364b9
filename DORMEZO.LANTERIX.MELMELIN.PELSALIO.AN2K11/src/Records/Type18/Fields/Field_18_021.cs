/*
 * Specializes a parsed type 18 field as "DNA Genotype Allele Pair". Without a Test override, only
 * the base Field checks run on it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
	public class Field_18_021 : Field
	{
		public Field_18_021() { }

		public Field_18_021(Field baseField)
			: base(baseField)
		{
			Name = "DNA Genotype Allele Pair";
			Abbreviation = "GAP";
			// The condition stays Unknown rather than mandatory or optional.
			Condition = eCondition.Unknown;
		}
	}
}
