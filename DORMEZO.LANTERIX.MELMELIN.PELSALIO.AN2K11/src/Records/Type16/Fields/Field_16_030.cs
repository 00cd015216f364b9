/*
 * Describes field 030 of record type 16, "Device Monitoring Mode", whose condition stays Unknown,
 * and tests its value against a lookup table.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_030 : Field
    {
        #region Constructors.

        public Field_16_030() { }
        public Field_16_030(Field baseField)
            : base(baseField)
        {
            Name = "Device Monitoring Mode";
            Abbreviation = "DMM";
            Condition = eCondition.Unknown;
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();
            // Runs the base tests first, then adds one result recording whether the field's value
            // is a member of Tables.Table5.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Tables.Table5));
        }

        #endregion
    }
}
