using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    /// <summary>
    /// Class for handling Type 13 Field 005: Latent Capture Date
    /// </summary>
    public class Field_13_005 : Field
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of 13.005
        /// </summary>
        public Field_13_005() { }

        /// <summary>
        /// Creates a new instance of 13.005
        /// </summary>
        /// <param name="baseField">Base field object</param>
        public Field_13_005(Field baseField)
            : base(baseField)
        {
            // Mandatory: a record without this field is expected to fail, unlike the optional and
            // dependent fields elsewhere in this set.
            this.Name = "Latent Capture Date";
            this.Abbreviation = "LCD";
            this.Condition = eCondition.Mandatory;
            this.Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion

        #region Non-Standard Booleans

        /// <summary>
        /// Returns true if 13.005 is the proper shape
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        #endregion

        #region PerformTestSpec Methods
        
        /// <summary>
        /// Performs all tests on this field
        /// </summary>
        public override void Test()
        {
            // Order of List Results is the order performed
            // Perform Base Test
            base.Test();

            // Field Must Contain Only SingleInformationItem
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The count tests above still run on a malformed field. The content tests below assume
            // exactly one item, so they are skipped when the shape is wrong.
            if (!ProperShape)
                return;

            // 005 Type Numeric
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));

            // 005 Length and Date
            Results.Add(FieldLevelTests.CharCountEquals(this, 8u, false));
            // Eight numeric characters can still fail here if those digits do not form a valid
            // date.
            Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
        }

        #endregion
    }
}
