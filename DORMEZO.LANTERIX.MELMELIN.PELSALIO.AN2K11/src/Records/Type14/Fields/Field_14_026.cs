/*
 * Validates a single numeric value. The wrapping constructor marks the field optional, with a
 * single-information-item structure. Test runs the base and count checks, then stops unless
 * ProperShape_Is1x1 holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_026 : Field
    {
        public Field_14_026() : base() { }

        public Field_14_026(Field baseField)
            : 
        base(baseField)
        {
            Name = "Simultaneous Capture";
            Abbreviation = "SCF";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape)
            {
                return;
            }

            // Together these accept 1 to 255 written in at most three digits: "0" passes the digit
            // and length checks but fails the range, and "256" fails only the range.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 3));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 255));
        }

    }
}
