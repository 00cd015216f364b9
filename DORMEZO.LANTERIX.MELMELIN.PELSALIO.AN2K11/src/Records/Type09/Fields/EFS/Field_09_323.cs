using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    /// <summary>
    /// 09.323 CENTER POINT OF REFERENCE — Field Name
    /// </summary>
    /// <remarks>CENTER POINT OF REFERENCE</remarks>
    public class Field_09_323 : Field
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 09.323
		/// </summary>
        public Field_09_323() { }

		/// <summary>
		/// Creates a new instance of 09.323
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_323(Field baseField)
            : base(baseField)
        {
            // The condition stays Unknown. With no overrides, the behaviour of this field matches
            // the base Field apart from its naming.
            this.Name = "Center Point of Reference";
            this.Abbreviation = "CPR";
            this.Condition = eCondition.Unknown;
        }

        #endregion
    }
}
