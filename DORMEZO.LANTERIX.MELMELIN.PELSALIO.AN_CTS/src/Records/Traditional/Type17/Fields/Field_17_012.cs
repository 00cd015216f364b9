/*
 * Field_17_012 validates the bits-per-pixel field. Its shape must be one subfield holding one
 * information item. Test runs the base tests and the structure counts, then the content checks run
 * only if the shape holds: numeric, one or two characters, and a value from 8 to 99.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_012 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_17_012()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_17_012(TaggedField baseField)
            : base(baseField)
        {
            // The metadata is set only when converting from a TaggedField. The no-arg constructor
            // leaves these properties as the base class leaves them.
            ContentDescription = "Bits Per Pixel";
            Mnemonic = "BPX";
            CondCode = eCondition.Dependent;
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
        /// Content checks are skipped when the shape is not one subfield with one item, so they
        /// never run against a malformed field.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Determine structure
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Invalid Record Structure
            if (!ProperShape) return;

            // For example, "8" passes all three checks, "7" fails only the range check, and "100"
            // fails the character count.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99));
        }
    }
}
