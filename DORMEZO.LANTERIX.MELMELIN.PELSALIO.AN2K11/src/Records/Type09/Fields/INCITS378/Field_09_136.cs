/*
 * Specializes a parsed type 9 field as "M1 Number of Minutiae". It adds no tests, so only the base
 * Field checks apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378
{
	public class Field_09_136 : Field
	{
		#region ------CONSTRUCTORS------
		public Field_09_136() { }

		/// <summary>
		/// Sets the name and abbreviation on the copy made by the base constructor, and leaves the
		/// condition Unknown.
		/// </summary>
		public Field_09_136(Field baseField)
			: base(baseField)
		{
			Name = "M1 Number of Minutiae";
			Abbreviation = "NOM";
			Condition = eCondition.Unknown;
		}
		#endregion
	}
}
