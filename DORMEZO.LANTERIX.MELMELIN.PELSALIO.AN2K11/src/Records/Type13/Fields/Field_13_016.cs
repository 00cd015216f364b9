/*
 * Defines the optional scanned horizontal pixel scale field of a Type-13 record as a single
 * numeric item. Test first adds the base and count results. If the field is one subfield with one
 * item, Test then checks the digits, the length of 1 to 5 and the value range.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_016 : Field
    {
        #region constructors

        public Field_13_016 ()
        {
        }

        public Field_13_016 (Field baseField) : base (baseField)
        {
            Name = "Scanned Horizontal Pixel Scale";
            Abbreviation = "SHPS";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem; // 9.10.18 : 2
        }

        #endregion

        #region methods

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1 (this);
            }
        }

        #endregion

        #region tests

        public override void Test ()
        {
            base.Test ();

            // This call comes before the shape gate, so count problems are still reported when the
            // later checks are skipped.
            FieldLevelTests.SingleInfoItemFieldCounts (this);

            if (!ProperShape)
                return;

            Results.Add (FieldLevelTests.CharType (this, eCharType.Numeric));
            // A length of 1 to 5 numeric digits matches the range below, since 99999 is the
            // largest 5-digit number. A value of 0 passes the length check but fails the range
            // check.
            Results.Add (FieldLevelTests.CharCountRange (this, 1, 5));
            // For example, "123456" fails both the length check and this range check, while
            // "00012" is 5 digits long and, as the number 12, stays inside the range.
            Results.Add (FieldLevelTests.ValueInclusiveRange (this, 1, 99999));
        }

        #endregion
    }
}
