/*
 * Checks a field that must hold exactly one numeric information item. The copy constructor sets
 * the name, the abbreviation, a mandatory condition and a single-item structure. Test runs the
 * base checks and then the shape check, and only a field that passes the shape check goes on to
 * the character type, length and value range results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    public class Field_XX_006 : Field
    {
        #region Constructors

        public Field_XX_006()
            : base()
        { }
        public Field_XX_006(Field baseField)
            : base(baseField)
        {
            Name = "Horizontal Line Length";
            Abbreviation = "HLL";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        #region Methods

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // A field that fails ProperShape gets no content results, so those checks never read a
            // missing or repeated item.
            if (!ProperShape)
                return;
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 2, 5));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10, 99999));
        }

        #endregion   
    }
}
