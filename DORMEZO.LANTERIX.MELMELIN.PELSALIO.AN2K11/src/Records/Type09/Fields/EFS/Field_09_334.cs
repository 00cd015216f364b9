using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    /// <summary>
    /// 09.334 NO MINUTIA PRESENT — Field Name
    /// </summary>
    /// <remarks>NO MINUTIA PRESENT</remarks>
    public class Field_09_334 : Field
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 09.334
		/// </summary>
        public Field_09_334() { }

		/// <summary>
		/// Creates a new instance of 09.334
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_334(Field baseField)
            : base(baseField)
        {
            // This class sets the name and code but overrides no test, so nothing specific to this
            // field is checked.
            this.Name = "No Minutia Present";
            this.Abbreviation = "NMIN";
            this.Condition = eCondition.Unknown;
        }

        #endregion
    }
}
