/*
 * Validates a field of repeating alphabetic values. The constructor that wraps a parsed field sets
 * its name, abbreviation, optional condition and structure. ProperShape requires 1 to 18 subfields
 * in this layout. Test records field-level results and, only when the shape is proper, adds checks
 * to each subfield.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System.Xml.Serialization;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field;
using SubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.SubField;
using Tables = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_044 : Field
    {
        public Field_10_044() : base() { }

        public Field_10_044(Field baseField)
            : 
        base(baseField)
        {
            Name = "Image Transform";
            Abbreviation = "ITX";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 18);
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 18));

            if (!ProperShape)
            {
                return;
            }
            // i is the zero-based index into SubFields, and i + 1 is the 1-based position named in
            // each result; with three subfields, the last is read at index 2 and reported as
            // position 3.
            uint i = 0;
            foreach (SubField sf in SubFields)
            {
                sf.Results.Add(SubFieldLevelTests.CharType(SubFields[(int)i], i + 1, eCharType.Alpha));
                // Each value must be 3 to 11 characters, so a 2-letter value fails here even if
                // Table69 holds it.
                sf.Results.Add(SubFieldLevelTests.CharCountRange(SubFields[(int)i], i + 1, 3, 11));
                sf.Results.Add(SubFieldLevelTests.ValueMemberOfTable(SubFields[(int)i], i + 1, Tables.Table69));
                i++;
            }

        }
    }
}
