using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Class for handling Type 10 Field 039: Type-10 Reference Number
    /// </summary>
    public class Field_10_039 : Field
    {
		#region Constructors

		/// <summary>
		/// Creates a new instance of 10.039
		/// </summary>
		public Field_10_039() { }

		/// <summary>
		/// Creates a new instance of 10.039
		/// </summary>
		/// <param name="baseField">Base field object</param>
		public Field_10_039(Field baseField)
            : base(baseField)
        {
            this.Name = "Type-10 Reference Number";
            this.Abbreviation = "T10";
            // Dependent rather than Mandatory, so this field is not required on its own account.
            this.Condition = eCondition.Dependent;
            this.Structure = eFieldStructure.SingleInformationItem;
        }

		#endregion
        
		#region Non-Standard Booleans

        /// <summary>
        /// Returns true if 10.039 is the proper shape
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

		#endregion

		#region Test Methods

		/// <summary>
		/// Performs all tests for this field
		/// </summary>
		public override void Test()
		{
            // Order of List Results is the order performed
            // Perform Base Test
            base.Test();

            // Field Must Contain Only SingleInformationItem
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Results below come in order: type, length, range. Length 1 to 3 and range 1 to 255
            // line up at the top, since 255 is three digits. A value of "0" passes the type and
            // length tests but fails the range test.
            if (!ProperShape)
                return;

			// 039 Is Numeric
			this.Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));

			// 039 Length is 1 - 3
			this.Results.Add(FieldLevelTests.CharCountRange(this, 1, (uint)3, false));

			// 039 Range 1-255
			this.Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 255, false));
		}

		#endregion


    }
}
