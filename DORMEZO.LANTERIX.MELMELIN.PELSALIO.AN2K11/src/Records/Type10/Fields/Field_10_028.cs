using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Class for handling Type 10 Field 028: Subject Hair Color
    /// </summary>
    public class Field_10_028 : Field
    {
		#region Constructors

		/// <summary>
		/// Creates a new instance of 10.028
		/// </summary>
		public Field_10_028() { }

		/// <summary>
		/// Creates a new instance of 10.028
		/// </summary>
		/// <param name="baseField">Base field object</param>
		public Field_10_028(Field baseField)
            : base(baseField)
        {
            this.Name = "Subject Hair Color";
            this.Abbreviation = "SHC";
            this.Condition = eCondition.Dependent;
            // Repeating values in subfields. ProperShape accepts one or two subfields, and the
            // count test uses the same bounds.
            this.Structure = eFieldStructure.SubFieldsRepeatingValues;
        }

		#endregion

		#region Non-Standard Booleans

		/// <summary>
		/// Returns true if the field is shaped properly
		/// </summary>
		public override bool ProperShape { get { return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 2); } }

		#endregion

		#region Test Methods

        /// <summary>
        /// PerformTestSpec all tests for this field
        /// </summary>
        public override void Test()
        {
			// Order of List Results is the order performed
			// Perform Base Test
			base.Test();
            
            // Base Tests
            this.Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 2));

            // If not properly shaped, just return all test results
            if (!ProperShape)
                return;

            // 028 Subfield 0 Tests
            SubField subField = SubFieldUtilities.GetSubFieldAt(this, 0);
            // Without a first subfield the table test is skipped and no result is recorded for it.
            if (subField != null)
            {
                // The 1 is the one-based subfield number reported in the result.
                subField.Results.Add(SubFieldLevelTests.ValueMemberOfTable(subField, 1, Common.Tables.Table63));
            }
            
            // Special Test
            ValueSubField2();
            
            // 028 SubField 1 Type and Length
            // All SubField Tests
            uint index = 0;
            // Both subfields must be exactly three alphabetic characters. The numbering is
            // one-based, so index 0 is reported as subfield 1.
            foreach (SubField subField2 in this.SubFields)
            {
                // this.SubFields[index] and subField2 are the same element, because index advances
                // once per loop pass.
                subField2.Results.Add(SubFieldLevelTests.CharType(this.SubFields[(int)index], index + 1, eCharType.Alpha));
                subField2.Results.Add(SubFieldLevelTests.CharCountEquals(this.SubFields[(int)index], index + 1, 3));
                ++index;
            }
		}

		/// <summary>
		/// Performs the test for 028 subfield 2
		/// </summary>
		private void ValueSubField2()
		{
			// Zero-based index 1 is the second subfield, reported as subfield 2.
			SubField subField = SubFieldUtilities.GetSubFieldAt(this, 1);
			// A single subfield is a valid shape, so a missing second value records nothing.
			if (subField == null)
				return;

			// These codes appear in Table 63 but are rejected as the second value.
			string[] restricted = { "BAL", "STR" };
			// 10.028.2 Is Member Of Table63 And Not Member Of Restricted
			bool isMemberOfTable63 = SubFieldLevelTests.ValueMemberOfTable(subField, 2, Common.Tables.Table63).Results == Library.Enumerations.eResult.Ok;
			// The table result above is used only for its Pass state. It is never added to Results
			// itself.
			InformationItem item = SubFieldUtilities.GetSingleInformationItem(subField);
			// An empty item adds no result, so the table check above leaves no trace.
			if (SubFieldUtilities.InformationItemIsNullOrEmpty(item))
				return;
			string value = Library.Ascii.ToString(item.Data);
			bool valueMemberOfRestricted = restricted.Contains(value);
			// For example, "BAL" passes the table check but still fails here.
			bool test = isMemberOfTable63 && !valueMemberOfRestricted;

			string s = string.Format("{0} Member Of Table 63 And Not Member Of 'BAL', 'STR'", value);
			// This result is logged at field level but attached to the second subfield.
			subField.Results.Add(new Library.Classes.Result(Library.Enumerations.eLevel.L1, "10.028-SHC-Value", test ? Library.Enumerations.eResult.Ok : Library.Enumerations.eResult.Error, s));
		}

		#endregion
    }
}
