/*
 * No dots present field for type 9 records, made by copying a generic field and giving it a name,
 * abbreviation and Unknown condition; all tests are inherited from Field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_346 : Field
    {
        #region constructors

        public Field_09_346 ()
        {
        }

        public Field_09_346 (Field baseField) : base (baseField)
        {
            Name = "No Dots Present";
            Abbreviation = "NDOT";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
