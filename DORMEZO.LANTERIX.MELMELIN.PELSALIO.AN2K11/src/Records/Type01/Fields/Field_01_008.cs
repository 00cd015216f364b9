using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    /// <summary>
    /// Class for handling Type 01 Field 008: Originating Agency Identifier
    /// </summary>
    public class Field_01_008 : Field
    {
		#region Constructors

		/// <summary>
		/// Creates a new instance of 01.008
		/// </summary>
		public Field_01_008() { }

		/// <summary>
		/// Creates a new instance of 01.008
		/// </summary>
		/// <param name="baseField">Base field object</param>
		public Field_01_008(Field baseField)
            : base(baseField)
        {
            this.Name = "Originating Agency Identifier";
            this.Abbreviation = "ORI";
            this.Condition = eCondition.Mandatory;
            this.Structure = eFieldStructure.SingleInformationItem;
        }

		#endregion

		#region Non-Standard Booleans

		/// <summary>
		/// Returns true if 01.008 is the proper shape
		/// </summary>
		public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

		#endregion

		#region PerformTestSpec Methods

	    /// <summary>
	    /// Performs all tests for this object
	    /// </summary>
	    public override void Test()
	    {
            // Order of List Results is the order performed
            // Perform Base Test
            base.Test();

            // Field Must Contain Only SingleInformationItem
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The Ascii type and a minimum length of 1 are checked, with no upper bound. The final
            // test judges the value as opaque.
            if (!ProperShape)
                return;


	        // 008 Is Ascii
            this.Results.Add(FieldLevelTests.CharType(this, eCharType.Ascii));

            // 008 Length Test
            this.Results.Add(FieldLevelTests.CharCountGreaterThanEqual(this, 1, false));

	        // 008 Data Test
	        this.Results.Add(FieldLevelTests.ValueOpaque(this));
	    }
        #endregion
    }
}
