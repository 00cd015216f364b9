using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN
{
    public class Controller
    {
        public const string DefaultFormat = "(None)";
        /// <summary>
        /// Tables are keyed by suite name and filled once by the singleton constructor; the profile
        /// tables are never filled here, so their lists hold only the "(None)" entry.
        /// </summary>
        public static readonly Hashtable TraditionalCtsTable = new Hashtable();
        public static readonly Hashtable TraditionalProfileCtsTable = new Hashtable();
        public static readonly Hashtable XmlCtsTable = new Hashtable();
        public static readonly Hashtable XmlProfileCtsTable = new Hashtable();
        private static Controller _instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="Controller"/> class.
        /// </summary>
        private Controller()
        {
            LoadModules();
        }

        /// <summary>
        /// Gets a value indicating whether this instance is traditional CTS selected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is traditional CTS selected; otherwise, <c>false</c>.
        /// </value>
        public static bool IsTraditionalCtsSelected
        {
            // A suite counts as selected only when the setting is neither missing nor the "(None)"
            // placeholder.
            get { return TraditionalCts != null && TraditionalCts != DefaultFormat; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is traditional profile selected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is traditional profile selected; otherwise, <c>false</c>.
        /// </value>
        public static bool IsTraditionalProfileSelected
        {
            get { return TraditionalProfile != null && TraditionalProfile != DefaultFormat; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is XML CTS selected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is XML CTS selected; otherwise, <c>false</c>.
        /// </value>
        public static bool IsXmlCtsSelected
        {
            get { return XmlCts != null && XmlCts != DefaultFormat; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is XML profile selected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is XML profile selected; otherwise, <c>false</c>.
        /// </value>
        public static bool IsXmlProfileSelected
        {
            get { return XmlProfile != null && XmlProfile != DefaultFormat; }
        }

        /// <summary>
        /// Selecteds the traditional CTS.
        /// </summary>
        /// <value>The selected traditional CTS.</value>
        public static IConformanceTestSuite SelectedTraditionalCts
        {
            // Returns null when the saved name is not a loaded module, including "(None)".
            get { return (IConformanceTestSuite)TraditionalCtsTable[Properties.Settings.Default.TraditionalCts]; }
        }

        /// <summary>
        /// Selecteds the XML CTS.
        /// </summary>
        /// <value>The selected XML CTS.</value>
        public static NiemCts SelectedXmlCts
        {
            get { return (NiemCts)XmlCtsTable[Properties.Settings.Default.XmlCts]; }
        }

        /// <summary>
        /// Gets or sets the traditional CTS.
        /// </summary>
        /// <value>The traditional CTS.</value>
        public static string TraditionalCts
        {
            get { return Properties.Settings.Default.TraditionalCts; }
            set
            {
                Properties.Settings.Default.TraditionalCts = value;
                // Each assignment is saved to user settings at once, so the choice survives a
                // restart.
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Gets or sets the traditional profile.
        /// </summary>
        /// <value>The traditional profile.</value>
        public static string TraditionalProfile
        {
            get { return Properties.Settings.Default.TraditionalProfile; }
            set
            {
                Properties.Settings.Default.TraditionalProfile = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Gets or sets the XML CTS.
        /// </summary>
        /// <value>The XML CTS.</value>
        public static string XmlCts
        {
            get { return Properties.Settings.Default.XmlCts; }
            set
            {
                Properties.Settings.Default.XmlCts = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Gets or sets the XML profile.
        /// </summary>
        /// <value>The XML profile.</value>
        public static string XmlProfile
        {
            get { return Properties.Settings.Default.XmlProfile; }
            set
            {
                Properties.Settings.Default.XmlProfile = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Instances this instance.
        /// </summary>
        /// <returns></returns>
        public static Controller Instance()
        {
            // Lazy creation is not locked; the first call loads all plug-in modules, and later
            // calls reuse the instance.
            return _instance ?? (_instance = new Controller());
        }

        /// <summary>
        /// Lists the traditional CTS.
        /// </summary>
        /// <returns></returns>
        public static List<string> ListTraditionalCts()
        {
            // "(None)" is inserted before sorting, so its place in the list comes from the sort,
            // not from being added first.
            var names = new List<string> { DefaultFormat };
            names.AddRange(HashToList(TraditionalCtsTable));
            names.Sort();
            return names;
        }

        /// <summary>
        /// Lists the traditional profile CTS.
        /// </summary>
        /// <returns></returns>
        public static List<string> ListTraditionalProfileCts()
        {
            var names = new List<string> { DefaultFormat };
            names.AddRange(HashToList(TraditionalProfileCtsTable));
            names.Sort();
            return names;
        }

        public static List<string> ListXmlCts()
        {
            var names = new List<string> { DefaultFormat };
            names.AddRange(HashToList(XmlCtsTable));
            names.Sort();
            return names;
        }

        /// <summary>
        /// Lists the XML profile CTS.
        /// </summary>
        /// <returns></returns>
        public static List<string> ListXmlProfileCts()
        {
            var names = new List<string> { DefaultFormat };
            names.AddRange(HashToList(XmlProfileCtsTable));
            names.Sort();
            return names;
        }

        /// <summary>
        /// Gets the folder in executing assembly.
        /// </summary>
        /// <param name="folderName">Name of the folder.</param>
        /// <returns></returns>
        private static string GetFolderInExecutingAssembly(string folderName)
        {
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            string assebmlyFolder = Path.GetDirectoryName(currentAssembly.Location);
            string folder = null;
            if (assebmlyFolder != null)
            {
                folder = Path.Combine(assebmlyFolder, folderName);
            }
            return folder;
        }

        /// <summary>
        /// Gets the module folder.
        /// </summary>
        /// <returns></returns>
        private static string GetModuleFolder()
        {
            // An empty folder name resolves to the executable's own folder, so modules are found
            // next to the application.
            return GetFolderInExecutingAssembly(string.Empty);
        }

        private static IEnumerable<string> HashToList(IDictionary table)
        {
            var keys = new List<string>();
            keys.AddRange(from object key in table.Keys select key.ToString());
            return keys;
        }

        /// <summary>
        /// Loads the modules.
        /// </summary>
        private static void LoadModules()
        {
            string folder = GetModuleFolder();
            if (folder == null) return;
            // Only assemblies matching this name pattern are considered as test-suite modules.
            string[] dlls = Directory.GetFiles(folder, "DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.*.dll");
            foreach (string dll in dlls)
            {
                LoadOneModule(dll);
            }
        }

        /// <summary>
        /// Loads the module.
        /// </summary>
        /// <param name="dll">The DLL.</param>
        private static void LoadOneModule(string dll)
        {
            // Loading or type inspection failures are not caught here and propagate out of the
            // Controller constructor.
            Assembly assembly = Assembly.LoadFrom(dll);
            Type[] Types = assembly.GetTypes();
            foreach (Type t in Types.ToList())
            {
                //check if type is a derived from TraditionalCts  
                if (t.BaseType != null && t.BaseType.Name == "TraditionalCts")
                {
                    var cts = (Library_AN.Cts.TraditionalCts)Activator.CreateInstance(t);
                    string cn = cts.CtsName;
                    if (!TraditionalCtsTable.Contains(cn))
                    {
                        TraditionalCtsTable.Add(cn, cts);
                        // Returning after the first registration means at most one suite is taken
                        // from each assembly; a duplicate name is skipped and scanning continues.
                        return;
                    }
                }
                if (t.BaseType != null && t.BaseType.Name == "NiemCts")
                {
                    var cts = (NiemCts)Activator.CreateInstance(t);
                    string cn = cts.CtsName;
                    if (!XmlCtsTable.Contains(cn))
                    {
                        XmlCtsTable.Add(cn, cts);
                        return;
                    }
                }
            }
        }
    }
}
