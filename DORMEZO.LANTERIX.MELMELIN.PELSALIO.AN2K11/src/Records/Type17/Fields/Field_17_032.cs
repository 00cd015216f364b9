using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    /// <summary>
    /// Class Field_17_032.
    /// </summary>
    public class Field_17_032
        : Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_17_032"/> class.
        /// </summary>
        public Field_17_032()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_17_032"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_17_032(Field baseField)
            : base(baseField)
        {
            Name = "Iris Storage Format";
            Abbreviation = "ISF";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        /// <summary>
        /// Is this a correctly formed Field?
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        /// <summary>
        /// Validates this field
        /// </summary>
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape)
            {
                return;
            }
            // Type, count and membership together allow only "1", "2", "3" or "7". For example,
            // "4" passes the first two tests and fails membership, and "12" fails the count.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 1));
            // 7 is allowed as well as 1 to 3, so a plain range check would not be equivalent.
            uint[] values = { 1, 2, 3, 7 };
            Results.Add(FieldLevelTests.ValueMemberOf(this, values));
        }
    }

    /// <summary>
    /// Class Field_17_021
    /// </summary>
    public class Field_17_021
        : Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_17_021"/> class.
        /// </summary>
        public Field_17_021()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_17_021"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_17_021(Field baseField)
            : base(baseField)
        {
            // Field_17_021 is declared in this file rather than in a file of its own.
            Name = "Comment";
            Abbreviation = "COM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        /// <summary>
        /// Is this a correctly formed Field?
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        /// <summary>
        /// Validates this field
        /// </summary>
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape)
            {
                return;
            }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
            // From 1 to 126 characters: a 127-character comment fails, and so does an empty one.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }
    }
}
