/*
 * Field_17_023 validates the scanned vertical pixel scale. Its shape must be one subfield with one
 * information item. After the base tests and structure counts, a well-shaped value must be
 * numeric, one to five characters long, and between 1 and 99999 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_023 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_17_023()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_17_023(TaggedField baseField)
            : base(baseField)
        {
            // These identity and structure settings are applied only by the conversion
            // constructor.
            ContentDescription = "Scanned Vertical Pixel Scale";
            Mnemonic = "SVPS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        /// <summary>
        /// The shape guard stops the content checks when the field is not one subfield with one
        /// item. The base tests and counts still record their results.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Determine structure
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Invalid Record Structure
            if (!ProperShape) return;

            // For example, "1" and "99999" pass, "0" fails the range check, and "123456" fails the
            // character count.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
        }
    }
}
