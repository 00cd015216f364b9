using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.OtherFeatureSets
{
    /// <summary>
    /// 09.176 OWNER OR DEVELOPER — Field Name
    /// </summary>
    /// <remarks>FEATURE SETS NOT ASSIGNED TO INCITS 378 NOR EFS</remarks>
    public class Field_09_176 : Field
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 09.176
		/// </summary>
        public Field_09_176() { }

		/// <summary>
		/// Creates a new instance of 09.176
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_176(Field baseField)
            : base(baseField)
        {
            // Only the name, abbreviation and an Unknown condition are set here. Any testing comes
            // from the inherited Field members.
            this.Name = "Owner or Developer";
            this.Abbreviation = "OOD";
            this.Condition = eCondition.Unknown;
        }

        #endregion
    }
}
