using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    /// <summary>
    /// 18.006 Sample Donor Information
    /// </summary>
    public class Field_18_006 : Field
    {
        #region Constructors

        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_18_006()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_18_006(Field baseField)
            : base(baseField)
        {
            // No Test override, so only the base field checks apply.
            Name = "Sample Donor Information";
            Abbreviation = "SDI";
            // The condition is left Unknown, so no presence rule is set here.
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
