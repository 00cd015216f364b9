/*
 * Defines one field of a Type-15 record and validates it. The copy constructor gives it a name and
 * marks it as a dependent single-item field. Test runs the base checks first, then adds its own
 * checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    public class Field_15_012 : Field
    {
        #region  Constructors : (1)

        public Field_15_012()
        {
        } // constructor

        public Field_15_012(Field baseField)
            : base(baseField)
        {
            Name = "Bits Per Pixel";
            Abbreviation = "BPX";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        } // constructor

        #endregion Constructors
        
        #region Public Methods and Operators

        public override bool ProperShape
        {
            // The shared 1x1 shape helper decides the result, and Test uses it to decide whether
            // the value checks run.
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // A badly shaped field stops here, so the value checks never read a missing item. The
            // count check above still runs.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // Together these checks accept a numeric value of one or two characters between 8 and
            // 99. For example, "8" and "24" pass, "4" fails the range check, and "128" fails both
            // the count and range checks.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99));
        } //method Test

        #endregion

    } // class
} // namespace
