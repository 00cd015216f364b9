/*
 * Checks the damaged-or-missing-eye field as a single information item. The copy constructor sets
 * the description, mnemonic, optional condition and single-item structure. Test runs the base
 * tests and the single-item count checks. If the field is exactly one item, it also checks that
 * the value is two alphabetic characters listed in table 77.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// (T) 17.028 - DAMAGED OR MISSING EYE
    /// 185.	14.028 - DAMAGED OR MISSING EYE
    /// </summary>
    public class Field_17_028 : TaggedField
    {
        public Field_17_028()
            : base()
        { }

        public Field_17_028(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Damaged or Missing Eye";
            Mnemonic = "DME";
            CondCode = eCondition.Optional;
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

            // The content checks need the one-by-one shape. Any other shape leaves only the base
            // and count results.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            // Exactly two characters, so one- or three-letter values fail this check whatever the
            // table holds.
            Results.Add(FieldLevelTests.CharCountEquals(this, 2, false));

            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table77));
        }
    }
}
