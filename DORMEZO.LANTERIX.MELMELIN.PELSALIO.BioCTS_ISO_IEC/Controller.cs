/*
 * Finds plug-in assemblies in a Modules folder next to the executing assembly. It creates each
 * concrete type that implements one of the format interfaces and files it, keyed by its Name
 * property, in static lookup tables. The chosen format names are kept in application settings, and
 * the Selected_* properties look those names up in the tables, returning null when no module
 * registered the name. Controller_Setup then gives a BIR fresh, unparsed instances of the selected
 * patron, data and security formats. Module loading runs once, when Controller_GetInstance first
 * creates the singleton, and reports progress through a static event, so listeners must subscribe
 * before that first call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.UI;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC;

public sealed class Controller
{
    /// <summary>
    /// Raised with a null sender because the controller reports from static code; handlers attached
    /// after the first Controller_GetInstance call miss every loading report.
    /// </summary>
    public static event EventHandler<ProgressEventArgs> Controller_ProgressChanged;

    /// <summary>
    /// Keys are the value of each module's Name property; when two modules report the same name,
    /// the first one loaded keeps the entry.
    /// </summary>
    public static readonly Dictionary<string, IDataFormat> Controller_DataFormatsTable = new();

    public static readonly Dictionary<string, IPatronFormat> Controller_PatronFormatsTable =
        new();

    public static readonly Dictionary<string, ISecurityFormat>
        Controller_SecurityFormatsTable = new();

    public static readonly Dictionary<string, IXmlFormatConverter>
        Controller_XmlConverterTable = new();

    public static readonly Dictionary<string, IXmlDataFormat>
        Controller_XmlDataFormatsTable = new();

    /// <summary>
    /// Added to every format list and treated by the *Selected properties as "nothing chosen".
    /// </summary>
    public const string Controller_DefaultFormat = "(None)";
    private static Controller _controller_instance;

    /// <summary>
    /// Private so that module loading happens only through Controller_GetInstance, which builds the
    /// single instance.
    /// </summary>
    private Controller()
    {
        Controller_LoadModules();
    }

    public static string Controller_DataFormat
    {
        get => Settings.Default.DataFormat;
        set
        {
            // Each assignment saves the settings at once, so the choice survives a restart without
            // a separate save step.
            Settings.Default.DataFormat = value;
            Settings.Default.Save();
        }
    }

    /// <summary>
    /// Checks only the stored name, not whether a module with that name was loaded;
    /// Controller_Selected_DataFormat can still return null when this is true.
    /// </summary>
    public static bool Controller_DataFormatSelected
    {
        get
        {
            var settingsDataFormat = Controller_DataFormat;
            return settingsDataFormat is not null &&
                   settingsDataFormat != Controller_DefaultFormat;
        }
    }

    public static string Controller_PatronFormat
    {
        get => Settings.Default.PatronFormat;
        set
        {
            Settings.Default.PatronFormat = value;
            Settings.Default.Save();
        }
    }

    public static bool Controller_PatronSelected
    {
        get
        {
            var settingsPatronFormat = Controller_PatronFormat;
            return settingsPatronFormat is not null &&
                   settingsPatronFormat != Controller_DefaultFormat;
        }
    }

    public static bool Controller_SecurityBlockSelected
    {
        get
        {
            var settingsSecurityFormat = Controller_SecurityFormat;
            return settingsSecurityFormat is not null &&
                   settingsSecurityFormat != Controller_DefaultFormat;
        }
    }

    public static string Controller_SecurityFormat
    {
        get => Settings.Default.SecurityFormat;
        set
        {
            Settings.Default.SecurityFormat = value;
            Settings.Default.Save();
        }
    }

    public static IDataFormat Controller_Selected_DataFormat
    {
        get
        {
            // A stored name with no registered module, such as one whose module file has since
            // been removed, yields null rather than an exception.
            if (!Controller_DataFormatsTable.TryGetValue(Settings.Default.DataFormat,
                out var selectedDataFormat))
            {
                return null;
            }

            return selectedDataFormat;
        }
    }

    public static IPatronFormat Controller_Selected_PatronFormat
    {
        get
        {
            if (!Controller_PatronFormatsTable.TryGetValue(Settings.Default.PatronFormat,
                out var selectedPatronFormat))
            {
                return null;
            }

            return selectedPatronFormat;
        }
    }

    public static ISecurityFormat Controller_Selected_SecurityFormat
    {
        get
        {
            if (!Controller_SecurityFormatsTable.TryGetValue(
                Settings.Default.SecurityFormat, out var selectedSecurityFormat))
            {
                return null;
            }

            return selectedSecurityFormat;
        }
    }

    public static IXmlFormatConverter Controller_Selected_XmlConverter
    {
        get
        {
            if (!Controller_XmlConverterTable.TryGetValue(
                Settings.Default.XmlDataConverterFormat, out var selectedXmlConverter))
            {
                return null;
            }

            return selectedXmlConverter;
        }
    }

    public static IXmlDataFormat Controller_Selected_XmlDataFormat
    {
        get
        {
            if (!Controller_XmlDataFormatsTable.TryGetValue(Settings.Default.XmlDataFormat,
                out var selectedXmlDataFormat))
            {
                return null;
            }

            return selectedXmlDataFormat;
        }
    }

    public static string Controller_XmlConverterFormat
    {
        get => Settings.Default.XmlDataConverterFormat;
        set
        {
            Settings.Default.XmlDataConverterFormat = value;
            Settings.Default.Save();
        }
    }

    public static string Controller_XmlDataFormat
    {
        get => Settings.Default.XmlDataFormat;
        set
        {
            Settings.Default.XmlDataFormat = value;
            Settings.Default.Save();
        }
    }

    public static bool Controller_XmlDataFormatSelected
    {
        get
        {
            var settingsXmlDataFormat = Controller_XmlDataFormat;
            return settingsXmlDataFormat is not null &&
                   settingsXmlDataFormat != Controller_DefaultFormat;
        }
    }

    public static bool Controller_XmlFileConverterDataFormatSelected
    {
        get
        {
            var settingsXmlFileConverterFormat = Controller_XmlConverterFormat;
            return settingsXmlFileConverterFormat is not null &&
                   settingsXmlFileConverterFormat != Controller_DefaultFormat;
        }
    }

    /// <summary>
    /// The first call runs the whole module scan synchronously on the calling thread before
    /// returning.
    /// </summary>
    public static Controller Controller_GetInstance()
    {
        return _controller_instance ??= new Controller();
    }

    public static string Controller_GetSchemaFolder()
    {
        return Path.Combine(Controller_GetFolderInExecutingAssembly("Modules"),
            "Schemas");
    }

    public static string Controller_GetXsltFolder()
    {
        return Path.Combine(Controller_GetFolderInExecutingAssembly("Modules"),
            "XSLTs");
    }

    public static List<string> Controller_ListDataFormats()
    {
        return Controller_ListFormats(Controller_DataFormatsTable);
    }

    public static List<string> Controller_ListPatronFormats()
    {
        return Controller_ListFormats(Controller_PatronFormatsTable);
    }

    public static List<string> Controller_ListSecurityFormats()
    {
        return Controller_ListFormats(Controller_SecurityFormatsTable);
    }

    public static List<string> Controller_ListXmlConverters()
    {
        return Controller_ListFormats(Controller_XmlConverterTable);
    }

    public static List<string> Controller_ListXmlDataFormats()
    {
        return Controller_ListFormats(Controller_XmlDataFormatsTable);
    }

    /// <summary>
    /// All three blocks are cleared first so that a format that is not selected leaves its block
    /// null instead of keeping an instance from an earlier setup.
    /// </summary>
    public static void Controller_Setup(BIR loadedBIR)
    {
        loadedBIR.SBH = null;
        loadedBIR.BDB = null;
        loadedBIR.SB = null;

        if (Controller_PatronSelected && Controller_Selected_PatronFormat != null)
        {
            // A setting naming a module that was not loaded leaves the block unset.
            var patronType = Controller_Selected_PatronFormat.GetType();
            // A new instance of the registered module's runtime type is created, so the instance
            // stored in the table is never handed to a BIR; the cast requires the module to derive
            // from PatronFormat, otherwise it throws InvalidCastException.
            loadedBIR.SBH = (PatronFormat)Activator.CreateInstance(patronType);
            // Marks the new block as not yet filled from data.
            loadedBIR.SBH.Parsed = false;
        }

        if (Controller_DataFormatSelected && Controller_Selected_DataFormat != null)
        {
            var dataType = Controller_Selected_DataFormat.GetType();
            loadedBIR.BDB = (DataFormat)Activator.CreateInstance(dataType);
            loadedBIR.BDB.Parsed = false;
        }

        // The security block follows the same rule as the two blocks above, written as an early
        // return.
        if (!Controller_SecurityBlockSelected || Controller_Selected_SecurityFormat == null)
        {
            return;
        }

        var securityType = Controller_Selected_SecurityFormat.GetType();
        loadedBIR.SB = (SecurityFormat)Activator.CreateInstance(securityType);
        loadedBIR.SB.Parsed = false;
    }

    /// <summary>
    /// Folders are resolved relative to the directory of this assembly, not the current working
    /// directory.
    /// </summary>
    private static string Controller_GetFolderInExecutingAssembly(string folderName)
    {
        var executingAssemblyLocation =
            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        if (executingAssemblyLocation is null)
        {
            return null;
        }

        return Path.Combine(executingAssemblyLocation, folderName);
    }

    private static string Controller_GetModuleFolder()
    {
        return Controller_GetFolderInExecutingAssembly("Modules");
    }

    /// <summary>
    /// Returns a new list on each call, holding the sentinel plus a copy of the table's keys,
    /// sorted together, so callers may change it freely.
    /// </summary>
    private static List<string> Controller_ListFormats<T>(Dictionary<string, T> table)
    {
        var results = new List<string> { Controller_DefaultFormat };
        results.AddRange(table.Keys);
        results.Sort();
        return results;
    }

    /// <summary>
    /// Progress runs from 10 at the start of the scan, through 10 to 90 while modules load, then 95
    /// and 100; every path ends with a 100 report, including the early returns.
    /// </summary>
    private static void Controller_LoadModules()
    {
        var modulePath = Controller_GetModuleFolder();

        if (modulePath is null)
        {
            Controller_ReportProgress(100, "Module folder not found");
            return;
        }

        if (!Directory.Exists(modulePath))
        {
            Controller_ReportProgress(100, "Module folder does not exist");
            return;
        }

        Controller_ReportProgress(10, "Scanning for test modules...");

        // Only files matching the CTS pattern are searched for format types, and only files
        // matching the CS pattern for converters; all test modules load before any converter.
        var testModules =
            Directory.GetFiles(modulePath, "DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.*.dll");
        var converterModules =
            Directory.GetFiles(modulePath, "DORMEZO.LANTERIX.MELMELIN.PELSALIO.CS.*.dll");

        var totalModules = testModules.Length + converterModules.Length;

        if (totalModules == 0)
        {
            Controller_ReportProgress(100, "No modules found");
            return;
        }

        var loadedCount = 0;

        foreach (var dll in testModules)
        {
            var moduleName = Path.GetFileNameWithoutExtension(dll);
            // The percentage reflects modules already finished, e.g. with 4 modules the third
            // reports 10 + (int)(2 / 4 * 80) = 50 and the last reports 70, so these reports never
            // reach 90.
            Controller_ReportProgress(10 + (int)((double)loadedCount / totalModules * 80),
                $"Loading {moduleName}...");

            Controller_LoadSingleTestModule(dll);
            loadedCount++;
        }

        foreach (var dll in converterModules)
        {
            var moduleName = Path.GetFileNameWithoutExtension(dll);
            Controller_ReportProgress(10 + (int)((double)loadedCount / totalModules * 80),
                $"Loading {moduleName}...");

            Controller_LoadSingleConverterModule(dll);
            loadedCount++;
        }

        Controller_ReportProgress(95, "Finalizing initialization...");

        // Counts are totals across all loaded modules for each table.
        string summary =
            $"Loaded {Pluralize(Controller_DataFormatsTable.Count, "binary data format test suite")}, " +
            $"{Pluralize(Controller_PatronFormatsTable.Count, "binary patron format test suite")}, " +
            $"{Pluralize(Controller_SecurityFormatsTable.Count, "binary security format test suite")}, " +
            $"{Pluralize(Controller_XmlDataFormatsTable.Count, "XML data format test suite")}, " +
            $"{Pluralize(Controller_XmlConverterTable.Count, "XML data format converter")}";

        Controller_ReportProgress(100, summary);
    }

    private static void Controller_LoadSingleConverterModule(string dll)
    {
        // Nothing here catches errors, so a failing load or GetTypes call stops the remaining
        // modules and reaches the caller of Controller_GetInstance.
        var assembly = Assembly.LoadFrom(dll);

        foreach (var type in assembly.GetTypes())
        {
            Controller_TryLoadModule<IXmlFormatConverter, IXmlFormatConverter>(type,
                Controller_XmlConverterTable);
        }
    }

    private static void Controller_LoadSingleTestModule(string dll)
    {
        var assembly = Assembly.LoadFrom(dll);

        foreach (var type in assembly.GetTypes())
        {
            // A type that implements several of these interfaces is constructed once per matching
            // interface and stored as a separate instance in each table.
            Controller_TryLoadModule<IPatronFormat, IPatronFormat>(type,
                Controller_PatronFormatsTable);
            Controller_TryLoadModule<IDataFormat, IDataFormat>(type,
                Controller_DataFormatsTable);
            Controller_TryLoadModule<ISecurityFormat, ISecurityFormat>(type,
                Controller_SecurityFormatsTable);
            Controller_TryLoadModule<IXmlDataFormat, IXmlDataFormat>(type,
                Controller_XmlDataFormatsTable);
        }
    }

    private static void Controller_ReportProgress(int percentage, string status)
    {
        Controller_ProgressChanged?.Invoke(null,
            new ProgressEventArgs(percentage, status));
    }

    /// <summary>
    /// Both type arguments are the same interface in every call shown; the interface is matched by
    /// its simple name, and the is-check below drops a type whose same-named interface is a
    /// different type.
    /// </summary>
    private static void Controller_TryLoadModule<TInterface, TImplementation>(Type type,
        Dictionary<string, TImplementation> table) where TImplementation : class
    {
        // Interfaces and abstract classes are skipped because they cannot be constructed.
        if (type.IsAbstract || type.GetInterface(typeof(TInterface).Name) == null)
        {
            return;
        }

        // Every matching concrete type is constructed here, so a type with no public parameterless
        // constructor throws and stops the whole module load.
        if (Activator.CreateInstance(type) is not TImplementation instance)
        {
            return;
        }

        var propType = instance.GetType();
        // Name is read by reflection on the runtime type rather than through the interface, so a
        // type without a public Name property is constructed and then discarded.
        var property = propType.GetProperty("Name");

        if (property == null)
        {
            return;
        }

        var name = property.GetValue(instance)?.ToString();

        // Null names are skipped, and a duplicate name is dropped silently, so which module wins
        // depends on the order in which Directory.GetFiles returned the files.
        if (name != null && !table.ContainsKey(name))
        {
            table.Add(name, instance);
        }
    }

    /// <summary>
    /// With the default plural, 1 gives "1 XML data format converter" and 0 gives "0 XML data
    /// format converters".
    /// </summary>
    private static string Pluralize(int count, string singular, string plural = null)
    {
        plural ??= singular + "s";
        return count == 1 ? $"{count} {singular}" : $"{count} {plural}";
    }
}
