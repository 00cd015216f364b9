using System.Windows;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    /// <summary>
    /// Application type with no members beyond those of Application.
    /// </summary>
    public partial class App : Application
    {
    }
}
