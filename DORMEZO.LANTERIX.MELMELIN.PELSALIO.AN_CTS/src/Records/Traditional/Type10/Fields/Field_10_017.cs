/*
 * Builds the Type-10 field holding the scanned vertical pixel scale as a single numeric value and
 * validates it. The copying constructor lets the base class take over the parsed field, then
 * overrides its description, mnemonic, optional condition and single-item structure. Test runs the
 * base checks and the single-item count checks, then stops when ProperShape reports a wrong shape.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// Specifies the vertical pixle scale to be used to interpret the vertical pixel distances reflected in the resolution-specific fields of a Type-10 record.
    /// </summary>
    public class Field_10_017 : TaggedField
    {
        public Field_10_017() : base() { }
        public Field_10_017(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "Scanned Vertical Pixel Scale";
            Mnemonic = "SVPS";
            CondCode = eCondition.Optional;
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

            // On a misshaped field only the base and count checks are recorded; the range,
            // character type and length checks below are skipped.
            if (ProperShape == false) return;

            // Accepts 1 through 99999: 500 passes, 0 fails, and 100000 fails here and also breaks
            // the five-character limit below.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5, false));
        }
    }
}
