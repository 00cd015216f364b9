using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    /// <summary>
    /// 09.301 ORIENTATION — Field Name
    /// </summary>
    /// <remarks>ORIENTATION</remarks>
    public class Field_09_301 : Field
    {
        #region Constructors

		/// <summary>
		/// Creates a new instance of 09.301
		/// </summary>
        public Field_09_301() { }

		/// <summary>
		/// Creates a new instance of 09.301
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_301(Field baseField)
            : base(baseField)
        {
            // The name and code feed result labels. No checks specific to this field are added,
            // and the condition stays Unknown.
            this.Name = "Orientation";
            this.Abbreviation = "ORT";
            this.Condition = eCondition.Unknown;
        }

        #endregion
    }
}
