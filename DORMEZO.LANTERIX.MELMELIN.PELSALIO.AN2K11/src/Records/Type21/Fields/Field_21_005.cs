using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    /// <summary>
    /// Associated Context Date
    /// </summary>
    public class Field_21_005 : Field
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Field_21_005()
        {
        }

        /// <summary>
        /// Constructor, takes IField Parameter
        /// </summary>
        /// <param name="baseField">IField to Copy Into AssociatedContextDate IField</param>
        public Field_21_005(Field baseField) : base(baseField)
        {
            // Only naming is set, and the condition is Unknown. With no Test override, no tests
            // specific to this field run.
            Name = "Associated Context Date";
            Abbreviation = "ACD";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
