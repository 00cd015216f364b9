using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    /// <summary>
    /// Field 18.005 (NAL); it sets only labels and condition, so no field-specific value checks run
    /// here.
    /// </summary>
    public class Field_18_005 : Field
    {
        #region Objects / IDisposable / Cloneable

        public Field_18_005()
        {
        }

        public Field_18_005(Field baseField) : base(baseField)
        {
            Name = "Number of Analyses Flag";
            Abbreviation = "NAL";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
