/*
 * Gives a Type-18 field its name and abbreviation and leaves its condition as Unknown. It
 * overrides no test, so all checking comes from the Field base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    public class Field_18_011 : Field
    {
        #region  Constructors : (1)

        /// <summary>
        /// Leaves the name, abbreviation and condition unset; only the copy constructor assigns
        /// them.
        /// </summary>
        public Field_18_011()
        {
        } // constructor

        public Field_18_011(Field baseField)
            : base(baseField)
        {
            Name = "Sample Typing Information";
            Abbreviation = "STI";
            Condition = eCondition.Unknown;
        } // constructor

        #endregion Constructors
    } // class
} // namespace
