using System.IO;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using IsoIec = DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Controller;
using Xunit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>
    /// The non-UI logic of 006's programs. Their assemblies load under Mono, but WPF itself (PresentationCore,
    /// PresentationFramework) does not, so only classes that touch no WPF type run here: the module loaders.
    /// </summary>
    [Collection("006 Modules")]
    public class IsoIecGuiTests : System.IDisposable
    {
        private string _target;

        /// <summary>The Modules folder the test copied is removed after it.</summary>
        public void Dispose()
        {
            if (_target != null && Directory.Exists(_target)) Directory.Delete(_target, true);
        }

        /// <summary>
        /// The program's build copies the modules into its own Modules folder; the loader looks for Modules
        /// beside its assembly (wherever the test host has put it), so that folder is copied there.
        /// </summary>
        private static string CopyProgramModules(string program, System.Type programType)
        {
            var baseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            var config = new DirectoryInfo(baseDir).Parent!.Name;
            var source = Path.Combine(baseDir, "..", "..", "..", "..", "DORMEZO.LANTERIX.MELMELIN.PELSALIO." + program, "bin", config, "net48", "Modules");
            var target = Path.Combine(Path.GetDirectoryName(programType.Assembly.Location)!, "Modules");
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(target, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy)!);
                File.Copy(file, copy, true);
            }
            return target;
        }

        /// <summary>
        /// A record set up as BioCTS_ISO_IEC's Controller_Setup does, with a fresh instance of each named format its
        /// Controller loaded from the program's Modules folder (the names are given here, not read from the settings).
        /// </summary>
        internal static BIR Setup(string data, string patron = null, string security = null)
        {
            if (IsoIec.Controller_DataFormatsTable.Count == 0)
            {
                var modules = CopyProgramModules("BioCTS_ISO_IEC", typeof(IsoIec));
                IsoIec.Controller_GetInstance();
                Directory.Delete(modules, true);
            }
            T Make<T>(object loaded) where T : class => loaded == null ? null : (T)System.Activator.CreateInstance(loaded.GetType());
            return new BIR
            {
                FileUnderTestPath = "x",
                BDB = Make<DataFormat>(IsoIec.Controller_DataFormatsTable[data]),
                SBH = Make<PatronFormat>(patron == null ? null : IsoIec.Controller_PatronFormatsTable[patron]),
                SB = Make<SecurityFormat>(security == null ? null : IsoIec.Controller_SecurityFormatsTable[security]),
            };
        }

        [Fact]
        public void Beta3GuiControllerLoadsEveryBinaryModuleByNameAndSkipsCoreAssembly()
        {
            _target = CopyProgramModules("Beta3GUI", typeof(Controller));
            // A core assembly dropped among the modules matches the loader's P.*.dll pattern too.
            File.Copy(typeof(Binary.Classes.BIR).Assembly.Location,
                Path.Combine(Path.GetDirectoryName(typeof(Controller).Assembly.Location)!, "Modules", "DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.dll"), true);
            Controller.Instance();

            var data = Controller.ListDataFormats();
            Assert.Equal(Controller.DefaultFormat, data[0]);
            foreach (var format in new Binary.Classes.DataFormat[]
                     {
                         new CTS.ANSI_INCITS_378_2004.ANSI_INCITS_378(), new CTS.ISO_IEC_19794_2_2005.ISO_IEC_19794_2()
                     })
                Assert.Contains(format.Name, data);
            // One data format per data module: 024-034 and 048, twelve modules.
            Assert.Equal(12, data.Count - 1);
            Assert.Contains(new CTS.Patron_Format_PIV.Patron_Format_PIV().Name, Controller.ListPatronFormats());
            Assert.Contains(new CTS.Opaque.Opaque().Name, Controller.ListSecurityFormats());
        }

        [Fact]
        public void IsoIecControllerFindsEveryBinaryModuleXmlTesterAndConverterByName()
        {
            _target = CopyProgramModules("BioCTS_ISO_IEC", typeof(IsoIec));
            IsoIec.Controller_GetInstance();

            Assert.Equal(12, IsoIec.Controller_DataFormatsTable.Count);
            Assert.True(IsoIec.Controller_DataFormatsTable.ContainsKey(new CTS.ISO_IEC_19794_2_2005.ISO_IEC_19794_2().Name));
            Assert.Equal(new[] { new CTS.Patron_Format_PIV.Patron_Format_PIV().Name }, IsoIec.Controller_PatronFormatsTable.Keys);
            Assert.Equal(new[] { new CTS.Opaque.Opaque().Name }, IsoIec.Controller_SecurityFormatsTable.Keys);
            Assert.Equal(3, IsoIec.Controller_XmlDataFormatsTable.Count);
            Assert.True(IsoIec.Controller_XmlDataFormatsTable.ContainsKey(new CTS.XML.ISO_IEC_19794_14_ed3.ISO_IEC_19794_14_ed3().Name));
            Assert.Equal(3, IsoIec.Controller_XmlConverterTable.Count);
            Assert.True(IsoIec.Controller_XmlConverterTable.ContainsKey(new CS.XML.ISO_IEC_19794_14_Ed2_to_Ed3.ISO_IEC_19794_14_Ed2_to_Ed3().Name));
            Assert.True(File.Exists(Path.Combine(IsoIec.Controller_GetXsltFolder(), "ISO_IEC_19794_14_ed2_to_ed3.xslt")));
            Assert.True(File.Exists(Path.Combine(IsoIec.Controller_GetSchemaFolder(), "19794-14_ed3.xsd")));
        }

        [Fact]
        public void IsoIecControllerSetupLeavesOutABlockWhoseSavedModuleIsGone()
        {
            _target = CopyProgramModules("BioCTS_ISO_IEC", typeof(IsoIec));
            IsoIec.Controller_GetInstance();
            var saved = (IsoIec.Controller_PatronFormat, IsoIec.Controller_DataFormat, IsoIec.Controller_SecurityFormat);
            try
            {
                var data = new CTS.ISO_IEC_19794_2_2005.ISO_IEC_19794_2();
                IsoIec.Controller_PatronFormat = "Removed patron module";
                IsoIec.Controller_DataFormat = data.Name;
                IsoIec.Controller_SecurityFormat = "Removed security module";
                var bir = new BIR();
                IsoIec.Controller_Setup(bir);
                Assert.IsType(data.GetType(), bir.BDB);
                Assert.Null(bir.SBH);
                Assert.Null(bir.SB);

                IsoIec.Controller_DataFormat = "Removed data module";
                IsoIec.Controller_Setup(bir);
                Assert.Null(bir.BDB);
            }
            finally
            {
                (IsoIec.Controller_PatronFormat, IsoIec.Controller_DataFormat, IsoIec.Controller_SecurityFormat) = saved;
            }
        }
    }
}
