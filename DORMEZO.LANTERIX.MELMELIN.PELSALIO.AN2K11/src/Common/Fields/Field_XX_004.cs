using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using System.Xml.Serialization;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    /// <summary>
    /// Class Field_XX_004.
    /// </summary>
    public class Field_XX_004
        : Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_XX_004"/> class.
        /// </summary>
        public Field_XX_004()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_XX_004"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_XX_004(Field baseField)
            : base(baseField)
        {
            Name = "Source Agency";
            Abbreviation = "SRC";
            Condition = eCondition.Mandatory;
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
            // Character, length and value tests are skipped unless the field is one subfield with
            // one item.
            if (!ProperShape)
            {
                return;
            }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
            // Only a lower bound applies: at least one character, with no maximum length checked
            // here.
            Results.Add(FieldLevelTests.CharCountGreaterThanEqual(this, 1));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }
    }
}
