namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
    /// <summary>
    /// Makes the record class that parses a given record type.
    /// </summary>
    public interface IRecordFactory
    {
        TraditionalRecord MakeRecord(uint recordType, byte[] input);
    }
}
