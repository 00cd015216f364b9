namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    /// <summary>
    /// Marker drawn for an annotated point.
    /// </summary>
    public enum eShape
    {
        Circle = 0,
        Square
    }
}
