using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    /// <summary>
    /// Field 18.016 (STR); it sets only labels and condition, so no field-specific checks run for
    /// it.
    /// </summary>
    public class Field_18_016 : Field
    {
        #region Objects / IDisposable / Cloneable

        public Field_18_016()
        {
        }

        public Field_18_016(Field baseField) : base(baseField)
        {
            Name = "Autosomal STR, X-STR and Y-STR";
            Abbreviation = "STR";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
