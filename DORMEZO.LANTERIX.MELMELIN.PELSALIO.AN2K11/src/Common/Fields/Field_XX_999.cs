using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    /// <summary>
    /// Field_XX_999
    /// </summary>
    public class Field_XX_999
        : Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_XX_999"/> class.
        /// </summary>
        public Field_XX_999()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_XX_999"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_XX_999(Field baseField)
            : base(baseField)
        {
            Name = "Image";
            Abbreviation = "DATA";
            Condition = eCondition.Mandatory;
            // Marked as a single information item. ProperShape below enforces exactly one subfield
            // with one item.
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
            // Counts are reported before this gate. Character and length tests run only when the
            // field has exactly one item.
            if (!ProperShape)
            {
                return;
            }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
            // The image must hold at least one byte, so an empty image fails. No upper limit is
            // checked.
            Results.Add(FieldLevelTests.CharCountGreaterThanEqual(this, 1));
        }
    }
}
