/*
 * Validates the optional iris acquisition profile as a single two-digit numeric value. Test
 * appends character, length and membership results only after the base checks have run and
 * ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    //Subject Acquisition Profile - Iris
    public class Field_17_031 : Classes.Tagged.Field
    {
        public Field_17_031() { }
        public Field_17_031(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Subject Acquisition Profile - Iris";
            Abbreviation = "IAP";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) { return; }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 2));
            // The array is the list of accepted values, as in the other ValueMemberOf calls. With
            // two digits required, 20, 30 and 40 pass, while 25 or 2 fail.
            uint[] tables = { 20, 30, 40 };
            Results.Add(FieldLevelTests.ValueMemberOf(this, tables, false));
        }
    }
}
