namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
    }
}
