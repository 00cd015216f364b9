namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    /// <summary>
    /// Descriptive only: no structure, shape or Test override, and the condition is left Unknown.
    /// </summary>
    public class Field_20_021 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_20_021() { }
        public Field_20_021(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Source Representation Number";
            Mnemonic = "SRN";
            CondCode = Enumerations.eCondition.Unknown;
        }
    }
}
