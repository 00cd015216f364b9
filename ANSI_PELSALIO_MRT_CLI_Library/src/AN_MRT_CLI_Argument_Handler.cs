using System;
using System.Linq;
using System.Reflection;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.DisplayOutput;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace ANSI_PELSALIO_MRT_CLI_Library
{
  using Exceptions;

  /// <summary>
  /// Parses command-line flags into paths, log switches and summary options; the constructor
  /// applies defaults, then derived handlers walk the arguments and finish with SetFinalSettings.
  /// </summary>
  public class AN_MRT_CLI_Argument_Handler
  {
    /// <summary>
    /// Shared by every instance, so all handlers build log and folder names through the same naming
    /// rules.
    /// </summary>
    public static AN_MRT_RecommendedNames AnMrtNames = new AN_MRT_RecommendedNames();

    public SummaryReportOptions AnsiPelsalioReaderSummaryOptions { get; protected set; }

    public string AppDir { get;  protected set; }

    public ArgumentExceptions ArgumentExceptions { get; protected set; }

    public bool BreakFromProgram { get; protected set; }

    public Assembly CallingAssembly { get; protected set; }

    public string ConfigDir { get;  protected set; }

    public string ConfigFilePath { get; protected set; }

    public bool ConsoleErrors { get; protected set; }

    public bool ConsoleProgress { get; protected set; }

    public bool ConsoleSummary { get; protected set; }

    public virtual string DefaultConfigurationFileName
    {
      get { return "configurations.xml"; }
    }

    public virtual string DefaultConfigurationsDirectory
    {
      get { return "configurations"; }
    }

    public virtual string DefaultErrorFileName
    {
      get
      {
        return AnMrtNames.ConfigurationErrorLogName(DefaultConfigurationFileName, false);
      }
    }

    public string DefaultLogDir { get; protected set; }

    public virtual string DefaultMrtDirectory
    {
      get { return "default"; }
    }

    public virtual string DefaultOutputDirectory
    {
      get
      {
        return AnMrtNames.ConfigurationOutputDirectoryName(CallingAssembly);
      }
    }

    public virtual string DefaultReadmeFileName
    {
      get { return "readme.txt"; }
    }

    public virtual string DefaultSummaryFileName
    {
      get
      {
        return AnMrtNames.ConfigurationSummaryLogName(DefaultConfigurationFileName, false);
      }
    }

    public string ErrorFileName { get; protected set; }

    public string ErrorsFileNameNoStamp { get; protected set; }

    public string ErrorsFilePath { get; protected set; }

    public virtual string[] HelpFlags
    {
      get { return new string[] { "-h", "-help" }; }
    }

    public string HelpFilePath { get; protected set; }

    public string LoadMrtFilePath { get; protected set; }

    public bool LogErrors { get; protected set; }

    public string LogErrorsDir { get; protected set; }

    public bool LogSummary { get; protected set; }

    public string LogSummaryDir { get; protected set; }

    public bool OpenErrorLog { get; protected set; }

    public bool OpenSummary { get; protected set; }

    public string SaveMrtFilePath { get; protected set; }

    public bool ShortenErrorPaths { get; protected set; }

    public string SummaryFileName { get; protected set; }

    public string SummaryFileNameNoStamp { get; protected set; }

    public string SummaryFilePath { get; protected set; }

    public bool TimeStampErrors { get; protected set; }

    public bool TimeStampSummary { get; protected set; }


    protected bool ConfigFileUserDefined { get; set; }

    protected bool QuietAllOutput { get; set; }


    public AN_MRT_CLI_Argument_Handler(Assembly callingAssembly)
    {
      CallingAssembly = callingAssembly;
      AppDir = FileIO.GetSystemDirectory(callingAssembly);
      // Needs AppDir set first, because every default path is combined under it.
      SetDefaults();
    }
    

    public virtual void InitializeDefaultPaths()
    {
      // The unstamped names are kept beside the stamped ones so UpdateLogPaths can switch between
      // them when the timestamp flags change later.
      SummaryFileNameNoStamp = DefaultSummaryFileName;
      ErrorsFileNameNoStamp = DefaultErrorFileName;

      // Defaults:
      // The path for output files defaults to the application directory (and debug/release directory) + output folder
      LogSummaryDir = LogErrorsDir =
        DefaultLogDir = FileIO.CombinePaths(AppDir, DefaultOutputDirectory);

      // The path for loading MRT/configurations defaults to 
      //     the application directory (and debug/release directory) + 
      //       configuration folder + 
      //         default folder
      ConfigDir = FileIO.CombinePaths(AppDir, DefaultConfigurationsDirectory, DefaultMrtDirectory);

      // Error and Summary file names
      ErrorFileName = AnMrtNames.ConfigurationErrorLogName(DefaultConfigurationFileName, TimeStampErrors);
      // The stamp choice is fixed here from the current flags, so these names must be rebuilt if a
      // flag is changed after construction.
      SummaryFileName = AnMrtNames.ConfigurationSummaryLogName(DefaultConfigurationFileName, TimeStampSummary);

      // Error and Summary paths
      ErrorsFilePath = FileIO.CombinePaths(LogErrorsDir, ErrorFileName);
      SummaryFilePath = FileIO.CombinePaths(LogSummaryDir, SummaryFileName);

      // The configuration file path
      ConfigFilePath = FileIO.CombinePaths(ConfigDir, DefaultConfigurationFileName);

      // Help file path
      HelpFilePath = FileIO.CombinePaths(AppDir, DefaultReadmeFileName);

      // Config file was not specified by user - use the default config path
      ConfigFileUserDefined = false;
    }

    /// <summary>
    /// Turns the flags this handler knows into its options; any other argument goes to
    /// HandleAdditionalArgument, and HandleAdditionalArguments then runs SetFinalSettings. A bad
    /// argument is shown to the user and sets BreakFromProgram.
    /// </summary>
    public virtual void ParseCommandLineArguments(string[] args)
    {
      try
      {
        int idx = 0;
        for (; idx < args.Length; ++idx)
        {
          switch (args[idx])
          {
            case "-cpath":
              ConfigFilePath = GetFilePathFromArg(args, idx++);
              ConfigDir = System.IO.Path.GetDirectoryName(ConfigFilePath);
              ConfigFileUserDefined = true;
              break;
            case "-edir":
              LogErrorsDir = GetDirPathFromArg(args, idx++);
              break;
            case "-sdir":
              LogSummaryDir = GetDirPathFromArg(args, idx++);
              break;
            case "-noelog":
              LogErrors = false;
              break;
            case "-noslog":
              LogSummary = false;
              break;
            case "-qe":
              OpenErrorLog = false;
              break;
            case "-qs":
              OpenSummary = false;
              break;
            case "-q":
              QuietAllOutput = true;
              break;
            case "-cerr":
              ConsoleErrors = true;
              break;
            case "-csum":
              ConsoleSummary = true;
              break;
            case "-noestamp":
              TimeStampErrors = false;
              break;
            case "-nosstamp":
              TimeStampSummary = false;
              break;
            case "-shortpaths":
              ShortenErrorPaths = true;
              break;
            case "-smode":
              SetModeFromArg(args, idx++);
              break;
            case "-sconfig":
              SetOptionsConfigFromArg(args, idx++);
              break;
            case "-sconfigdocs":
              SetOptionsConfigAndDocsFromArg(args, idx);
              idx += 2;
              break;
            case "-sdocs":
              SetOptionsDocsFromArg(args, idx++);
              break;
            case "-shistory":
              SetOptionsUpdateHistory(args, idx++);
              break;
            default:
              HandleAdditionalArgument(args, ref idx);
              break;
          }
        }
        UpdateLogPaths();
        HandleAdditionalArguments(args, ref idx);
      }
      catch (Exception e)
      {
        ConsoleOutput.DisplayError(e.Message, false);
        BreakFromProgram = true;
      }
    }

    public virtual void SetModeFromArg(string[] args, int idx)
    {
      // Check that the index isn't out of range
      if (idx >= args.Length)
      {
        return;
      }

      // Check to make sure that we have a correct index for the next parameter
      if (idx + 1 >= args.Length)
      {
        // An index past the end returns quietly, but a flag with nothing after it always throws.
        ArgumentExceptions.ThrowMissingModeException(args[idx], 1);
      }
      else
      {
        string modeOptions = args[idx + 1];
        if (AnsiPelsalioReaderSummaryOptions == null)
        {
          AnsiPelsalioReaderSummaryOptions = new SummaryReportOptions();
        }
        // The mode string is passed in the configuration slot with no document list.
        AnsiPelsalioReaderSummaryOptions.SpecifyConfigAndDocumentOptions(modeOptions, null);
      }
    }

    /// <summary>
    /// Expects the flag, then a configuration group, then a comma-separated document list; for
    /// example "a, b ,c" becomes [a, b, c].
    /// </summary>
    public virtual void SetOptionsConfigAndDocsFromArg(string[] args, int idx)
    {
      // Check that the index isn't out of range
      if (idx >= args.Length)
      {
        return;
      }

      // Check to make sure that we have a correct index for the config name parameter
      if (idx + 1 >= args.Length)
      {
        ArgumentExceptions.ThrowMissingConfigNameException(args[idx], 1);
      }
      else
      {
        string configGroup = args[idx + 1];
        // Check to make sure that we have a correct index for the document parameter
        if (idx + 2 >= args.Length)
        {
          ArgumentExceptions.ThrowMissingDocumentListException(args[idx], 2);
        }
        else
        {
          string docGroup = args[idx + 2];
          var docsRaw = docGroup.Split(',');
          // Trimming lets users put spaces after commas; an empty segment such as the one in
          // "a,,b" stays as an empty entry.
          var docs = docsRaw.Select(s => s.Trim()).ToList();
          // Each setter creates the options object lazily, so options from several flags build up
          // on one instance in argument order.
          if (AnsiPelsalioReaderSummaryOptions == null)
          {
            AnsiPelsalioReaderSummaryOptions = new SummaryReportOptions();
          }
          AnsiPelsalioReaderSummaryOptions.SpecifyConfigAndDocumentOptions(configGroup, docs);
        }
      }
    }

    public virtual void SetOptionsConfigFromArg(string[] args, int idx)
    {
      // Check that the index isn't out of range
      if (idx >= args.Length)
      {
        return;
      }

      // Check to make sure that we have a correct index for the parameter
      if (idx + 1 >= args.Length)
      {
        ArgumentExceptions.ThrowMissingConfigNameException(args[idx], 1);
      }
      else
      {
        string configGroup = args[idx + 1];
        if (AnsiPelsalioReaderSummaryOptions == null)
        {
          AnsiPelsalioReaderSummaryOptions = new SummaryReportOptions();
        }
        AnsiPelsalioReaderSummaryOptions.SpecifyConfigAndDocumentOptions(configGroup, null);
      }
    }

    public virtual void SetOptionsDocsFromArg(string[] args, int idx)
    {
      // Check that the index isn't out of range
      if (idx >= args.Length)
      {
        return;
      }

      // Check to make sure that we have a correct index for the parameter
      if (idx + 1 >= args.Length)
      {
        ArgumentExceptions.ThrowMissingDocumentListException(args[idx], 1);
      }
      else
      {
        string docGroup = args[idx + 1];
        var docsRaw = docGroup.Split(',');
        var docs = docsRaw.Select(s => s.Trim()).ToList();
        if (AnsiPelsalioReaderSummaryOptions == null)
        {
          AnsiPelsalioReaderSummaryOptions = new SummaryReportOptions();
        }
        // Unlike the paired form, this list applies to every configuration rather than one group.
        AnsiPelsalioReaderSummaryOptions.SpecifyDocumentsForAllConfigs(docs);
      }
    }

    public virtual void SetOptionsUpdateHistory(string[] args, int idx)
    {
      // Check that the index isn't out of range
      if (idx >= args.Length)
      {
        return;
      }

      // Check to make sure that we have a correct index for the parameter
      if (idx + 1 >= args.Length)
      {
        ArgumentExceptions.ThrowMissingConfigNameException(args[idx], 1);
      }
      else
      {
        string configGroup = args[idx + 1];
        if (AnsiPelsalioReaderSummaryOptions == null)
        {
          AnsiPelsalioReaderSummaryOptions = new SummaryReportOptions();
        }
        AnsiPelsalioReaderSummaryOptions.SpecifyUpdateHistoryForConfig(configGroup);
      }
    }

    /// <summary>
    /// Sets up the needed output directories for the recorded paths in this object.
    /// If for some reason the paths are "null or empty", then they won't be created, which
    /// could potentially be a problem if you're trying to write summary or error logs.
    /// </summary>
    public virtual void SetUpOutputDirectories()
    {
      // A failure to create either folder is shown to the user and sets BreakFromProgram instead
      // of propagating, so callers must check that flag.
      try
      {
        if (!string.IsNullOrEmpty(LogSummaryDir))
        {
          System.IO.Directory.CreateDirectory(LogSummaryDir);
        }
        if (!string.IsNullOrEmpty(LogErrorsDir))
        {
          System.IO.Directory.CreateDirectory(LogErrorsDir);
        }
      }
      catch (Exception e)
      {
        ConsoleOutput.DisplayError(e.Message, false);
        BreakFromProgram = true;
      }
    }

    /// <summary>
    /// Rebuilds both paths from the current folders and stamp flags; call it after changing a log
    /// folder or timestamp option, or the old paths stay in use.
    /// </summary>
    public virtual void UpdateLogPaths()
    {
      SummaryFilePath = FileIO.CombinePaths(LogSummaryDir, TimeStampSummary ? SummaryFileName : SummaryFileNameNoStamp);
      ErrorsFilePath = FileIO.CombinePaths(LogErrorsDir, TimeStampErrors ? ErrorFileName : ErrorsFileNameNoStamp);
    }


    public string GetFilePathFromArg(string[] args, int idx)
    {
      string response = string.Empty;

      if (idx >= args.Length)
      { // Invalid index
        return response;
      }

      if (idx + 1 >= args.Length)
      { // No path follows the flag
        ArgumentExceptions.ThrowMissingPathException(args[idx]);
        // Only reached if the thrower is overridden so that it does not throw, so the empty string
        // becomes the result.
        return response;
      }

      // Normalize path separators
      response = FileIO.NormalizePathSeparators(args[idx + 1]);

      if (!FileIO.IsValidFilePath(response, null))
      {
        // False marks the path as a file in the message; the path is still returned if an override
        // does not throw.
        ArgumentExceptions.ThrowInvalidPathException(response, args[idx], false);
      }

      return response;
    }

    public string GetDirPathFromArg(string[] args, int idx)
    {
      string response = string.Empty;

      if (idx >= args.Length)
      { // Invalid index
        return response;
      }

      if (idx + 1 >= args.Length)
      { // No path follows the flag
        ArgumentExceptions.ThrowMissingPathException(args[idx]);
        return response;
      }

      response = FileIO.NormalizePathSeparators(args[idx + 1]);

      if (!FileIO.IsValidDirectoryPath(response))
      {
        ArgumentExceptions.ThrowInvalidPathException(response, args[idx], true);
      }

      return response;
    }

    /// <summary>
    /// Any argument that a derived handler does not recognise ends up here and is rejected by
    /// default.
    /// </summary>
    protected virtual void HandleAdditionalArgument(string[] args, ref int idx)
    {
      // Left this open ended so that user could define new parameters
      ArgumentExceptions.ThrowInvalidParameterException(args[idx], idx);
    }

    /// <summary>
    /// The loop advances idx by one after each argument, so a handler that consumes a following
    /// value must also step idx past it itself.
    /// </summary>
    protected virtual void HandleAdditionalArguments(string[] args, ref int idx)
    {
      while (idx < args.Length)
      {
        HandleAdditionalArgument(args, ref idx);
        ++idx;
      }
      // Always runs after every argument, so quiet mode and config-based names win over earlier
      // flags.
      SetFinalSettings();
    }

    protected virtual void SetDefaultValues()
    {
      ArgumentExceptions = new ArgumentExceptions();
     
      // Console errors and console summary stay false unless a flag turns them on.
      ConsoleProgress = true;
      LogErrors = true;
      LogSummary = true;
      OpenErrorLog = true;
      OpenSummary = true;
      TimeStampErrors = true;
      TimeStampSummary = true;
    }

    protected virtual void SetFinalSettings()
    {
      // Do this last to avoid being overriden by other arguments
      if (QuietAllOutput)
      {
        // Quiet mode only stops the logs from opening; the logs are still written.
        OpenErrorLog = OpenSummary = false;
      }

      // Check if the user specified a configuration file path (results in a different naming convention for error / summary log files)
      string configurationName;
      // With the default configuration file, the names set in InitializeDefaultPaths stay as they
      // are.
      if (ConfigFileUserDefined)
      {
        // Log names follow the user's configuration file name without extension, so a path ending
        // in "mine.xml" gives logs named from "mine".
        configurationName = System.IO.Path.GetFileNameWithoutExtension(ConfigFilePath);
        ErrorFileName = AnMrtNames.ConfigurationErrorLogName(configurationName, TimeStampErrors);
        ErrorsFileNameNoStamp = AnMrtNames.ConfigurationErrorLogName(configurationName, false);

        SummaryFileName = AnMrtNames.ConfigurationSummaryLogName(configurationName, TimeStampSummary);
        SummaryFileNameNoStamp = AnMrtNames.ConfigurationSummaryLogName(configurationName, false);
        UpdateLogPaths();
      }
    }

    /// <summary>
    /// Values go first because InitializeDefaultPaths reads the timestamp flags.
    /// </summary>
    protected void SetDefaults()
    {
      // Initialize the file names to defaults
      SetDefaultValues();
      // Initialize file paths to default
      InitializeDefaultPaths();
    }

  }
}
