/*
 * Checks the optional comment field of a type-13 record. The copying constructor labels a generic
 * field with its name, abbreviation, condition and single-item structure. Test runs the base
 * checks and the count check. Only when the shape check passes does it add results for Unicode
 * characters, the 1 to 126 length limits and the opaque-value test.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    //=========================================
    [Serializable]
    public class Field_13_020 : Field
    {
        #region Constructors

        public Field_13_020()
        {
        }

        /// <summary>
        /// Stamps the field's metadata after the base constructor has been given the parsed field;
        /// the parameterless constructor leaves these properties unassigned.
        /// </summary>
        public Field_13_020(Field baseField)
            : base(baseField)
        {
            Name = "Comment";
            Abbreviation = "COM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
		
        #endregion Constructors

        #region Properities
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        #endregion Properities

        #region Functions

        /// <summary>
        /// The value checks sit behind the ProperShape gate, so a malformed field gets only the
        /// base and count results and never reaches the per-character tests.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Check Counts
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Structure and Counts are OK, continue
            if (!ProperShape)
                return;

            // Check Value
            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126, false));

            // Opaque Data will not have a dependent table
            Results.Add(FieldLevelTests.ValueOpaque(this,String.Empty));
        }
		
        #endregion Functions
    }
}
