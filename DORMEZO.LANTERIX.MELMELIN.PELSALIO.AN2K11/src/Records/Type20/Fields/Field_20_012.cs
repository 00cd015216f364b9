using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    /// <summary>
    /// Field 20.012, bits per pixel; only its value range is checked here.
    /// </summary>
    public class Field_20_012 : Field
    {
        #region Objects / IDisposable / Cloneable

        public Field_20_012()
        {
        }

        public Field_20_012(Field baseField) : base(baseField)
        {
            Name = "Bits Per Pixel";
            Abbreviation = "BPX";
            Condition = eCondition.Unknown;
        }

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
            // Runs after the base checks; 8 and 99 are both accepted.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99));
        }

        #endregion
    }
}
