/*
 * Impression type field of a type 19 record: a copied generic field given a name, abbreviation and
 * Unknown condition, with no checks beyond those Field itself runs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    public class Field_19_003 : Field
    {
        #region constructors

        public Field_19_003 ()
        {
        }

        public Field_19_003 (Field baseField) : base (baseField)
        {
            Name = "Impression Type";
            Abbreviation = "IMP";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
