namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions
{
    /// <summary>
    /// What traditional and NIEM XML transactions share for reporting.
    /// </summary>
    public interface IAnsiPelsalioTransaction
    {
        string PrintTypeOfTransaction();
        uint CountRecordsOfType(uint type);
    }
}
