namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Enumerations
{
    /// <summary>
    /// Unknown is first, so default(eCondition) and zeroed values read Unknown.
    /// </summary>
    public enum eCondition
    {
        // ReSharper disable once InconsistentNaming
        Unknown,
        Mandatory,
        Optional,
        Dependent,
        Reserved
    }
}
