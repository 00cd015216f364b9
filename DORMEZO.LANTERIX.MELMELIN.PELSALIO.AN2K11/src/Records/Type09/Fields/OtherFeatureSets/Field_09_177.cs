/*
 * Processing algorithm field among type 9 other feature sets, created as a labelled copy of a
 * generic field with an Unknown condition and validated only by the Test that Field supplies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.OtherFeatureSets
{
    public class Field_09_177 : Field
    {
        #region constructors

        public Field_09_177 ()
        {
        }

        public Field_09_177 (Field baseField) : base (baseField)
        {
            Name = "Processing Algorithm";
            Abbreviation = "PAG";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
