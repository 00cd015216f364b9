using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using System.Xml.Serialization;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    /// <summary>
    /// Class Field_XX_010.
    /// </summary>
    public class Field_XX_010
        : Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_XX_010"/> class.
        /// </summary>
        public Field_XX_010()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_XX_010"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_XX_010(Field baseField)
            : base(baseField)
        {
            Name = "Transmitted Vertical Pixel Scale";
            Abbreviation = "TVPS";
            // Subclasses may relax this; Field_17_010 changes it to Dependent.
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
            if (!ProperShape)
            {
                return;
            }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // The count and the range agree: at most five digits, value 1 to 99999. "0" passes the
            // count but fails the range, and "100000" fails both.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
        }
    }
}
