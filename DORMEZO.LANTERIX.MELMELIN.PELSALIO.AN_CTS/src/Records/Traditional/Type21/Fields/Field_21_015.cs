namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21.Fields
{
    /// <summary>
    /// Descriptive only: no structure, shape or value checks beyond the base field's, and the
    /// condition is left Unknown.
    /// </summary>
    public class Field_21_015 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_21_015() { }
        public Field_21_015(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Associated Context Format";
            Mnemonic = "AFT";
            CondCode = Enumerations.eCondition.Unknown;
        }
    }
}
