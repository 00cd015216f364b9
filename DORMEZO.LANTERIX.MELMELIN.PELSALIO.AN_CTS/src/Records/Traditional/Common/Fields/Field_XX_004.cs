/*
 * Specialises a generic tagged field into the mandatory single-item source-agency field by copying
 * the base field and setting its description and rules. Test runs the base tests and the
 * item-count check. If the field is not exactly one subfield by one item, it stops there.
 * Otherwise it adds Unicode character-type, minimum-length and opaque-value results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class Field_XX_004 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor that sets none of the descriptive properties.
        /// </summary>
        public Field_XX_004() { }

        /// <summary>
        /// The generic parsed field is passed to the base copy constructor before the properties
        /// are set on top of it.
        /// </summary>
        public Field_XX_004(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Source Agency";
            this.Mnemonic = "SRC";
            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.SingleInformationItem;
        }

        /// <summary>
        /// The shape counts as proper only for a 1x1 layout, which Test uses to decide whether to
        /// check content.
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Content tests assume exactly one value, so they are skipped on a malformed field and
            // only the shape-related results remain.
            if (!this.ProperShape) { return; }

            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode, null));
            // At least one character; false is passed as the third argument.
            Results.Add(FieldLevelTests.CharCountGreaterThanEqual(this, 1, false));
            Results.Add(FieldLevelTests.ValueOpaque(this, "")); //Empty string
        }
    }
}
