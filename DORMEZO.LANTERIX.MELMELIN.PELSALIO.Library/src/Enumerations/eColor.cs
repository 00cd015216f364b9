namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    /// <summary>
    /// Colour an annotated point is drawn in; Red is the drawing default.
    /// </summary>
    public enum eColor
    {
        Red = 0,
        Green,
        Blue,
        Yellow,
        Orange,
        Purple,
        Black,
        White,
        Cyan,
        GreenYellow
    }
}
