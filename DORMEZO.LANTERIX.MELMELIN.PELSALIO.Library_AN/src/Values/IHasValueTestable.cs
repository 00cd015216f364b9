namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
    /// <summary>
    /// A value the conditionals compare, named by its test title.
    /// </summary>
    public interface IHasValueTestable
    {
        string TestTitle { get; }
        string GetValueString(bool allowWhiteSpace = true);
    }
}
