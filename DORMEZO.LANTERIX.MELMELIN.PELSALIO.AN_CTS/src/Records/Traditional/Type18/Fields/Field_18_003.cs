namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// Descriptive only: no structure or value checks beyond the base field's.
    /// </summary>
    public class Field_18_003 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_18_003() { }
        public Field_18_003(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "DNA Laboratory Setting";
            Mnemonic = "DLS";
            CondCode = Enumerations.eCondition.Unknown;
        }
    }
}
