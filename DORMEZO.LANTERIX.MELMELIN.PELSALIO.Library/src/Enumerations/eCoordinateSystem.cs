namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    /// <summary>
    /// How the X and Y of an annotated point are read: pixel coordinates (top-left origin) or a
    /// lower-left origin.
    /// </summary>
    public enum eCoordinateSystem
    {
        Pixel = 0,
        Lower_left
    }
}
