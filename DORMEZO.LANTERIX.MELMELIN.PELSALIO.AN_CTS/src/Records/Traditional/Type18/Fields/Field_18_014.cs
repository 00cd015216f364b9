namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// Descriptive only: no structure or value checks beyond the base field's.
    /// </summary>
    public class Field_18_014 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_18_014() { }
        public Field_18_014(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Profile Storage Date";
            Mnemonic = "PSD";
            CondCode = Enumerations.eCondition.Unknown;
        }
    }
}
