using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Class for handling Type 10 Field 017: Scanned Vertical Pixel Scale
    /// </summary>
    public class Field_10_017 : Field
    {
		#region Constructors

		/// <summary>
		/// Creates a new instance of 10.017
		/// </summary>
		public Field_10_017() { }

		/// <summary>
		/// Creates a new instance of 10.017
		/// </summary>
		/// <param name="baseField">Base field object</param>
		public Field_10_017(Field baseField)
            : base(baseField)
        {
            this.Name = "Scanned Vertical Pixel Scale";
            this.Abbreviation = "SVPS";
            // Optional: this field may be absent from the record.
            this.Condition = eCondition.Optional;
            this.Structure = eFieldStructure.SingleInformationItem;
        }

		#endregion

		#region Non-Standard Booleans
        
		/// <summary>
		/// Returns true if 10.017 is the proper shape
		/// </summary>
		public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

		#endregion
		
		#region Test Methods

		/// <summary>
		/// Performs all the test for this field
		/// </summary>
		public override void Test()
		{
            // Order of List Results is the order performed
            // Perform Base Test
            base.Test();

            // Field Must Contain Only SingleInformationItem
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            
            // The range test comes first, then type and length. The range top of 99999 is five
            // digits, matching the length cap of 5.
            if (!ProperShape)
                return;

			// 10.017 Range 1-99999
            this.Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));

			// 10.017 Type must be Numeric
			this.Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
			
			// 10.017 Length must be <= 5
			this.Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
		}

		#endregion
    }
}
