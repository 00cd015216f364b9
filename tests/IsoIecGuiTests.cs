using System.IO;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI;
using Xunit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>
    /// The non-UI logic of 006's programs. WPF itself does not load under Mono, so only classes that touch no
    /// WPF type run here: the module loader of Beta3GUI.
    /// </summary>
    public class IsoIecGuiTests
    {
        /// <summary>
        /// The program's build copies the modules into its own Modules folder; the loader looks for Modules
        /// beside its assembly (wherever the test host has put it), so that folder is copied there.
        /// </summary>
        private static void CopyProgramModules(string program, System.Type programType)
        {
            var baseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            var config = new DirectoryInfo(baseDir).Parent!.Name;
            var source = Path.Combine(baseDir, "..", "..", "..", "..", "006_DORMEZOLANTERIXMELMELINPELSALIO", "src", program, "bin", config, "net48", "Modules");
            var target = Path.Combine(Path.GetDirectoryName(programType.Assembly.Location)!, "Modules");
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            // A core assembly dropped among the modules matches the loader's P.*.dll pattern too.
            File.Copy(typeof(Binary.Classes.BIR).Assembly.Location, Path.Combine(target, "DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.dll"), true);
        }

        [Fact]
        public void Beta3GuiControllerLoadsEveryBinaryModuleByNameAndSkipsCoreAssembly()
        {
            CopyProgramModules("Beta3GUI", typeof(Controller));
            Controller.Instance();

            var data = Controller.ListDataFormats();
            Assert.Equal(Controller.DefaultFormat, data[0]);
            foreach (var format in new Binary.Classes.DataFormat[]
                     {
                         new CTS.ANSI_INCITS_378_2004.ANSI_INCITS_378(), new CTS.ISO_IEC_19794_2_2005.ISO_IEC_19794_2()
                     })
                Assert.Contains(format.Name, data);
            // One data format per data module: 024-033, ten modules.
            Assert.Equal(10, data.Count - 1);
            Assert.Contains(new CTS.Patron_Format_PIV.Patron_Format_PIV().Name, Controller.ListPatronFormats());
            Assert.Contains(new CTS.Opaque.Opaque().Name, Controller.ListSecurityFormats());
        }
    }
}
