using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    /// <summary>
    /// 09.356 LATENT MATRIX — Field Name
    /// </summary>
    /// <remarks>LATENT MATRIX</remarks>
    public class Field_09_356 : Field
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 09.356
		/// </summary>
        public Field_09_356() { }

		/// <summary>
		/// Creates a new instance of 09.356
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_356(Field baseField)
            : base(baseField)
        {
            // With no Test or ProperShape override, this field's name and code appear in results
            // but it gets no field-specific checks.
            this.Name = "Latent Matrix";
            this.Abbreviation = "LMT";
            this.Condition = eCondition.Unknown;
        }

        #endregion
    }
}
