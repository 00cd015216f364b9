/*
 * Finds format plug-ins at runtime and tracks which one of each kind the user has chosen. The
 * private constructor, reached only through Instance(), scans a Modules folder beside the
 * executing assembly. It creates every concrete type there that implements IPatronFormat,
 * IDataFormat or ISecurityFormat and files each object by its Name in one of three static tables.
 * The chosen names are kept in user settings, and the List methods offer the table keys plus
 * "(None)" for selection. Setup copies the chosen objects into a BIR. This class fills the tables
 * only when Instance() first constructs the controller, so lookups before that find nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI
{
    public class Controller
    {
        /// <summary>
        /// Holds the single controller. Once it is set, later Instance() calls return it without
        /// scanning the modules again.
        /// </summary>
        private static Controller _instance;

        // This table keeps a list of all the formats that have been 
        // dynamically loaded.
        // They are indexed by their .Name where .Name is the constant
        // used to store their identifier
        public static readonly Hashtable DataFormatsTable = new Hashtable();
        public static readonly Hashtable PatronFormatsTable = new Hashtable();
        public static readonly Hashtable SecurityFormatsTable = new Hashtable();
        /// <summary>
        /// Sentinel that appears in every list and is also the default value of the three format
        /// settings. It means no format of that kind is chosen.
        /// </summary>
        public const string DefaultFormat = "(None)";

        public static string DataFormat
        {
            get
            {
                return global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.DataFormat;
            }
            set
            {
                // The assignment is saved to user settings immediately, so a choice survives a
                // restart without any separate save call.
                global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.DataFormat = value;
                global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// False both when the setting is null and when it holds the "(None)" sentinel.
        /// </summary>
        public static bool DataFormatSelected { get { return DataFormat != null && DataFormat != DefaultFormat; } }

        public static string PatronFormat
        {
            get
            {
                return global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.PatronFormat;
            }
            set
            {
                global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.PatronFormat = value;
                global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.Save();
            }
        }

        public static bool PatronSelected { get { return PatronFormat != null && PatronFormat != DefaultFormat; } }

        public static bool SecurityBlockSelected { get { return SecurityFormat != null && SecurityFormat != DefaultFormat; } }

        public static string SecurityFormat
        {
            get
            {
                return global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.SecurityFormat;
            }
            set
            {
                global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.SecurityFormat = value;
                global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.Save();
            }
        }

        public static global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.DataFormat Selected_DataFormat {
            get {
                // Looks up the saved name in the loaded table. A Hashtable returns null for an
                // absent key, so a saved name that no loaded module provides yields null here.
                return (global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.DataFormat)DataFormatsTable[global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.DataFormat];
            }
        }

        public static global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.PatronFormat Selected_PatronFormat {
            get {
                return (global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.PatronFormat)PatronFormatsTable[global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.PatronFormat];
            }
        }

        public static global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.SecurityFormat Selected_SecurityFormat {
            get
            {
                return (global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.SecurityFormat)SecurityFormatsTable[global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties.Settings.Default.SecurityFormat];
            }
        }

        /// <summary>
        /// The first call builds the controller and so loads every module, which can be slow.
        /// Splash therefore makes this call on a background thread before the main window opens.
        /// </summary>
        public static Controller Instance() {
            if (_instance != null)
                return _instance;
            else
                return _instance = new Controller();
        }

        private Controller()
        {
            Controller.LoadModules();
        }

        // This recieves a hashtable and returns a list of the keys
        private static IEnumerable<string> HashToList(IDictionary table) {
            List<string> names = new List<string>();
            // Each key is converted with ToString. A Hashtable enumerates its keys in no defined
            // order, which is why every caller sorts the result.
            names.AddRange(table.Keys.Cast<object>().Select(key => key.ToString()));
            return names;
        }

        // Returns a list of loaded data formats
        public static List<string> ListDataFormats()
        {
            // The sentinel is added before Sort runs, so its position in the returned list is
            // decided by the sort, not by being inserted first.
            List<string> names = new List<string> { DefaultFormat };
            names.AddRange(HashToList(DataFormatsTable));
            names.Sort();
            return names;
        }

        // Returns a list of loaded patron formats
        public static List<string> ListPatronFormats()
        {
            List<string> names = new List<string> { DefaultFormat };
            names.AddRange(HashToList(PatronFormatsTable));
            names.Sort();
            return names;
        }

        // Return a list of loaded security formats
        public static List<string> ListSecurityFormats()
        {
            List<string> names = new List<string> { DefaultFormat };
            names.AddRange(HashToList(SecurityFormatsTable));
            names.Sort();
            return names;
        }

        // Read the Modules folder and detect which dll's are able to provide 
        // patron, data or security formats. Then load them dynamically.
        static void LoadModules()
        {
            Assembly ass = Assembly.GetExecutingAssembly();
            // Modules are looked for in a "Modules" subfolder next to this assembly's file.
            string path = Path.GetDirectoryName(ass.Location); 
            string loc = null;
            if (path != null)
            {
                loc = Path.Combine(path, "Modules");
            }
            // If the assembly path has no directory part, there is nowhere to look. The method
            // returns with all three tables left empty.
            if (loc == null) return;
            // Only DLLs whose file name matches this namespace-prefixed pattern are loaded.
            foreach (string dll in Directory.GetFiles(loc, "DORMEZO.LANTERIX.MELMELIN.PELSALIO.*.dll"))
            {
                LoadOneModule(dll);
            }
        }

        // Loads assemblies 
        static void LoadOneModule(string dll)
        {
            // LoadFrom brings the file into the running process, and GetTypes lists all of its
            // types. Because the three interface checks below are independent, one type that
            // implements several interfaces is created once per interface and lands in several
            // tables.
            Assembly asm = Assembly.LoadFrom(dll);
            Type[] types = asm.GetTypes();

            foreach (Type type in types)
            {
                // A core assembly among the modules (e.g. P.Binary) holds the abstract bases of the
                // formats; only concrete formats can be created.
                if (type.IsAbstract) continue;

                // The interface is matched by its simple name. Activator.CreateInstance then needs
                // a public parameterless constructor on the plug-in type.
                if (type.GetInterface("IPatronFormat") != null)
                {
                    IPatronFormat patf = (IPatronFormat)Activator.CreateInstance(type);
                    var key = patf.Name;
                    // A name that is already present is skipped rather than replaced, so the first
                    // object added under that name keeps the key.
                    if (!PatronFormatsTable.Contains(key))
                    {
                        PatronFormatsTable.Add(key, patf);
                    }
                }
                if (type.GetInterface("IDataFormat") != null)
                {
                    IDataFormat df = (IDataFormat)Activator.CreateInstance(type);
                    string key = df.Name;
                    if (!DataFormatsTable.Contains(key))
                    {
                        DataFormatsTable.Add(key, df);
                    }
                }
                if (type.GetInterface("ISecurityFormat") != null)
                {
                    ISecurityFormat sblock = (ISecurityFormat)Activator.CreateInstance(type);
                    string key = sblock.Name;
                    if (!SecurityFormatsTable.Contains(key))
                    {
                        SecurityFormatsTable.Add(key, sblock);
                    }
                }
            }

        }

        /// <summary>
        /// Applies each chosen format to the given BIR: patron to SBH, data to BDB and security to
        /// SB. A kind left at "(None)" or null leaves the matching BIR member unchanged.
        /// </summary>
        public static void Setup(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.BIR loadedBIR)
        {
            if (PatronSelected)
            {
                loadedBIR.SBH = Selected_PatronFormat;
            }

            if (DataFormatSelected)
            {
                loadedBIR.BDB = Selected_DataFormat;
            }

            if (SecurityBlockSelected)
            {
                loadedBIR.SB = Selected_SecurityFormat;
            }
        }

    }
}
