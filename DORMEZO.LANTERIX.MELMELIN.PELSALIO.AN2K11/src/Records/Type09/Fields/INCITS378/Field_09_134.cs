using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378
{
    /// <summary>
    /// 09.134 M1 FRICTION RIDGE GENERALIZED POSITION — Field Name
    /// </summary>
    /// <remarks>M1 FRICTION RIDGE GENERALIZED POSITION</remarks>
    public class Field_09_134 : Field
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 09.134
		/// </summary>
        public Field_09_134() { }

		/// <summary>
		/// Creates a new instance of 09.134
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_134(Field baseField)
            : base(baseField)
        {
            // Condition is left Unknown and Test is not overridden. This class supplies naming
            // only and adds no checks of its own.
            this.Name = "M1 Friction Ridge Generalized Position";
            this.Abbreviation = "FGP";
            this.Condition = eCondition.Unknown;
        }

        #endregion
    }
}
