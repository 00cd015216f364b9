/*
 * Checks the device monitoring mode field against Table 5 after the base tests. Unlike the
 * single-item fields elsewhere, it has no shape override and no early return.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_030 : TaggedField
    {
        #region Constructors

        public Field_19_030() { }

        public Field_19_030(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Device Monitoring Mode";

            Mnemonic = "DMM";
            CondCode = eCondition.Unknown;
        }
        #endregion Constructors

        #region Methods

        public override void Test()
        {
            base.Test();
            // This check is added even when the field's shape is unexpected, because no
            // ProperShape gate comes first.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table5));
        }

        #endregion Methods
    }
}
