namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21.Fields
{
    /// <summary>
    /// Descriptive only: sets the mnemonic and description but no structure, shape or Test
    /// override, so only base field checks apply.
    /// </summary>
    public class Field_21_994 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_21_994() { }
        public Field_21_994(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "External File Reference";
            Mnemonic = "ERF";
            CondCode = Enumerations.eCondition.Unknown;
        }
    }
}
