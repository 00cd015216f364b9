/*
 * Finger, palm or plantar position field of a type 9 record: the constructor copies a generic
 * field and names it, and the class has no Test override, so testing is whatever Field provides.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_302 : Field
    {
        #region constructors

        public Field_09_302 ()
        {
        }

        public Field_09_302 (Field baseField) : base (baseField)
        {
            Name = "Finger, Palm, Plantar Position";
            Abbreviation = "FPP";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
