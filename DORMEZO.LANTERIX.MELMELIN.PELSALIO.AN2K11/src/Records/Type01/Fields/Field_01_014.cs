using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    public class Field_01_014 : Field
    {
        public Field_01_014()
        {
        }

        public Field_01_014(Field baseField) : base(baseField)
        {
            Name = "Greenwich Mean Time";
            Abbreviation = "GMT";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        /// <summary>
        /// Fifteen characters, YYYYMMDDhhmmssZ.
        /// </summary>
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 15));
            Results.Add(FieldLevelTests.ValueIsValidUTC(this));
        }
    }
}
