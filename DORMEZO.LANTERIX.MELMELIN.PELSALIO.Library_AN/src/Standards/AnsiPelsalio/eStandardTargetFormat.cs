namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio
{
    /// <summary>
    /// The encodings a version of the standard defines transactions for.
    /// </summary>
    public enum eStandardTargetFormat
    {
        Traditional = 0,
        Xml = 1
    }
}
