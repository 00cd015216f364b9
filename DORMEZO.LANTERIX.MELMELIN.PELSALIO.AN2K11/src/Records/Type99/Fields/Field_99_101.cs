using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
	/// <summary>This is a simple optional string storing the Biometric Type. It is up to the user to fill this field out.</summary>
	public class Field_99_101 : Field
	{
		#region --- CONSTRUCTORS ---
		public Field_99_101()
		{ }

		/// <summary>
		/// The condition stays Unknown and no Test override adds checks. The biometric type
		/// therefore gets only the base field tests.
		/// </summary>
		public Field_99_101(Field baseField) : base(baseField)
		{
			Name = "Biometric Type";
			Abbreviation = "BTY";
			Condition = eCondition.Unknown;
		}
		#endregion
	}
}
