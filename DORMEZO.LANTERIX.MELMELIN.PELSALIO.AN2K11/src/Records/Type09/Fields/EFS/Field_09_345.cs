using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    /// <summary>
    /// 09.345 PORES — Field Name
    /// </summary>
    /// <remarks>PORES</remarks>
    public class Field_09_345 : Field
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 09.345
		/// </summary>
        public Field_09_345() { }

		/// <summary>
		/// Creates a new instance of 09.345
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_345(Field baseField)
            : base(baseField)
        {
            // Naming only: the condition stays Unknown and every test behaviour is inherited
            // unchanged.
            this.Name = "Pores";
            this.Abbreviation = "POR";
            this.Condition = eCondition.Unknown;
        }

        #endregion
    }
}
