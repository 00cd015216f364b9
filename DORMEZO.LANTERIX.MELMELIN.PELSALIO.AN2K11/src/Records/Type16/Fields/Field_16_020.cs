/*
 * Gives field 16.020 its name, abbreviation and condition when built from a base field, and adds a
 * character-count check to the inherited tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    

    public class Field_16_020:Field
    {
        /// <summary>
        /// This constructor sets no name, abbreviation or condition, so they keep their base
        /// defaults.
        /// </summary>
        public Field_16_020()
        {
        }

        public Field_16_020(Field baseField)
            : base(baseField)
        {
            Name = "Comment";
            Abbreviation = "COM";
            Condition = eCondition.Unknown;
        }


        /// <summary>
        /// Comments must be 1 to 126 characters, and this runs with no shape check.
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Results is appended to, so this result follows whatever base.Test recorded.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
        }

        
    }
}
