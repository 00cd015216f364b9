/*
 * Distinctive features field of a type 9 record; the base-field constructor copies the generic
 * field and labels it, and since Test is not overridden, checks come only from Field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_324 : Field
    {
        #region constructors

        public Field_09_324 ()
        {
        }

        public Field_09_324 (Field baseField) : base (baseField)
        {
            Name = "Distinctive Features";
            Abbreviation = "DIS";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
