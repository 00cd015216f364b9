/*
 * Local quality issues field of a type 9 record: the constructor labels a copied generic field and
 * leaves its condition Unknown, adding no field-specific tests, so Field's own Test alone applies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_357 : Field
    {
        #region constructors

        public Field_09_357 ()
        {
        }

        public Field_09_357 (Field baseField) : base (baseField)
        {
            Name = "Local Quality Issues";
            Abbreviation = "LQI";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
