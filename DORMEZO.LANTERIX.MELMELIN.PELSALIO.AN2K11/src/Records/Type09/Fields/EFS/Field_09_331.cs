/*
 * Turns a generic field into the one named Minutiae, copying it through the base constructor and
 * setting its name, abbreviation and condition. With no Test or ProperShape override, validation
 * and shape come from Field.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
	/// <summary>
	/// 
	/// </summary>
	[Serializable]
	public class Field_09_331: Field
	{
		/// <summary>
		/// 
		/// </summary>
		public Field_09_331(): base() {}
		/// <summary>
		/// 
		/// </summary>
		public Field_09_331(Field baseField): base(baseField)
		{
			Name = "Minutiae";
			Abbreviation = "MIN";
			// Unknown marks this field as neither mandatory nor optional.
			Condition = eCondition.Unknown;
		}
	}
}
