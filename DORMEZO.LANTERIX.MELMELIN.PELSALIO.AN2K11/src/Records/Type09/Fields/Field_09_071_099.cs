using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
    /// <summary>
    /// Class for Type 09, Field 071 - 099: MORPHOTRAK FEATURE SET
    /// </summary>
    public class Field_09_071_099 : Field
    {
        #region Constructors

        /// <summary>
		/// Creates a new instance of 09.071 - 099
		/// </summary>
        public Field_09_071_099() { }

		/// <summary>
		/// Creates a new instance of 09.071 - 099
		/// </summary>
		/// <param name="baseField">Base field</param>
        public Field_09_071_099(Field baseField)
            : base(baseField)
        {
            // One class covers field numbers 071 through 099. There is no shape check or Test
            // override here, so only the inherited Field behaviour applies.
            this.Name = "Morphotrak Feature Set";
            this.Abbreviation = "MORPHOFS";
            this.Condition = eCondition.Optional;
        }

        #endregion
    }
}
