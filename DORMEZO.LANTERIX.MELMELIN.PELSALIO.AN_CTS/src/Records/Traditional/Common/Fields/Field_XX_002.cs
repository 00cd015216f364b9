/*
 * Defines a mandatory single-item field: the copying constructor sets its metadata, and Test runs
 * the base and count checks, then adds numeric, length and 0 to 99 range results only when the
 * shape check passes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class Field_XX_002 : TaggedField
    {
        /// <summary>
        /// This constructor sets none of the metadata that the copying constructor assigns.
        /// </summary>
        public Field_XX_002()
        {
        }

        public Field_XX_002(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Information Designation Character";
            Mnemonic = "IDC";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // Returning early on a bad shape stops the content checks below from running on a
            // malformed field.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2, false));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 99, false));
        }
    }
}
