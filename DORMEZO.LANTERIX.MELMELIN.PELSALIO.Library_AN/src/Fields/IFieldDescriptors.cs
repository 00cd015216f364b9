namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// What names a field in test titles: record type, field number and mnemonic.
    /// </summary>
    public interface IFieldDescriptors
    {
        uint RecordType { get; }
        uint FieldNumber { get; }
        string Mnemonic { get; }
    }
}
