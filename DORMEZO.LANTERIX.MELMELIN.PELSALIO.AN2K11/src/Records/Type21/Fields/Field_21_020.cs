/*
 * Comment field of a type 21 record, labelled on top of a copied generic field; its Test runs the
 * inherited checks first and then requires between 1 and 126 characters.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    public class Field_21_020 : Field
    {
        #region constructors

        public Field_21_020 ()
        {
        }

        public Field_21_020 (Field baseField) : base (baseField)
        {
            Name = "Comment";
            Abbreviation = "COM";
            Condition = eCondition.Unknown;
        }

        #endregion

        #region tests

        public override void Test ()
        {
            base.Test ();
            // This result is added after the base results, so it appears last in Results.
            Results.Add (FieldLevelTests.CharCountRange (this, 1, 126));
        }

        #endregion
    }
}
