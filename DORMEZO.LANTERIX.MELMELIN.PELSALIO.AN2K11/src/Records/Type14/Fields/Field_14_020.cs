using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_020 : Field
    {
        public Field_14_020()
            : base()
        {
        }

        public Field_14_020(Field baseField)
            : base(baseField)
        {
            Name =  "Comment";         
            Abbreviation = "COM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The type and length checks read the single item, so a wrong shape ends testing here.
            if (!ProperShape)
                return;

            // Any Unicode characters are accepted, so the only limit on content is length, from 1
            // to 126 characters.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }
    }
}
