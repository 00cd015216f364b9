using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    /// <summary>
    /// 09.312 RIDGE WAVELENGTH MAP — Field Name
    /// </summary>
    /// <remarks>RIDGE WAVELENGTH MAP</remarks>
    public class Field_09_312 : Field
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 09.312
		/// </summary>
        public Field_09_312() { }

		/// <summary>
		/// Creates a new instance of 09.312
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_312(Field baseField)
            : base(baseField)
        {
            // Naming only. Neither shape nor content tests are defined for this field here.
            this.Name = "Ridge Wavelength Map";
            this.Abbreviation = "RWM";
            this.Condition = eCondition.Unknown;
        }

        #endregion
    }
}
