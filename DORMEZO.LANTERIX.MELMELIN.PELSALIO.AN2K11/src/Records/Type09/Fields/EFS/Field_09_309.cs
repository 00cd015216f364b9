using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    /// <summary>
    /// Ridge Quality Map Format
    /// </summary>
    public class Field_09_309 : Field
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Field_09_309()
        {
        }

        /// <summary>
        /// Constructor. Takes IField Parameter
        /// </summary>
        /// <param name="baseField">Copied into Type09.309 IField</param>
        public Field_09_309(Field baseField) : base(baseField)
        {
            // Only naming and condition are set, and the condition is Unknown. With no Test
            // override, this field gets only the tests the base Field class runs.
            Name = "Ridge Quality Map Format";
            Abbreviation = "RQF";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
