/*
 * Specializes a parsed type 9 field as "No Cores Present". It defines no checks of its own beyond
 * those the base Field runs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
	public class Field_09_325 : Field
	{
		#region ------CONSTRUCTORS------
		public Field_09_325() { }

		/// <summary>
		/// Labels the copy made by the base constructor and marks its condition Unknown.
		/// </summary>
		public Field_09_325(Field baseField)
			: base(baseField)
		{
			Name = "No Cores Present";
			Abbreviation = "NCOR";
			Condition = eCondition.Unknown;
		}
		#endregion
	}
}
