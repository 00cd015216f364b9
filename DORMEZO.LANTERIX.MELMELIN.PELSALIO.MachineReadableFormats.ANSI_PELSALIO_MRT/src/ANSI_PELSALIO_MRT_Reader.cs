using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT
{
    /// <summary>
    /// Used as an entry-point to reading ANSI PELSALIO MRTs specified in the given configurations file.
    /// See <see cref="ANSI_PELSALIO_MRT_Terminal"/> for details on how to set up a configurations xml file.
    /// </summary>
    [Serializable]
    public class ANSI_PELSALIO_MRT_Reader : IMrtEntity
    {
        public readonly ANSI_PELSALIO_MRT_SummaryReporter AnsiPelsalioMrtSummaryReporter;
        public readonly string ConfigurationFileDirectoryPath;

        public readonly bool ConfigurationFileFound;
        public readonly string ConfigurationFilePath;

        public readonly ANSI_PELSALIO_MRT_ErrorReporter ErrorReporter;
        public readonly string ProgramDirectory;

        public bool ConfigurationFileParsedCorrectly;
        public event StatusUpdatedEventHandler StatusUpdatedEvent;

        /// <param name="configurationFilePath">
        /// Should contain the file path to the xml file containing the set of configurations.
        /// One configuration representing one suite of ansi-pelsalio mrts.
        /// </param>
        /// <param name="pathIsAbsolute">
        /// <para>
        /// <br>If set to true: uses the <paramref name="configurationFilePath"/> as an absolute path to
        /// find an ANSI-PELSALIO data file.</br>
        /// <br>If set to false: creates an absolute path to an ansi pelsalio file by adding <see cref="ProgramDirectory"/>
        /// and the full path name that is provided in <paramref name="configurationFilePath"/> parameter.</br>
        /// </para>
        /// </param>
        public ANSI_PELSALIO_MRT_Reader(string configurationFilePath, bool pathIsAbsolute = true)
        {
            // Handlers can only be attached after construction, so this status message is never
            // received by anyone.
            OnStatusUpdatedEvent("Checking for valid configuration file...");
            // Location can be empty, for example when the assembly was loaded from bytes, and then
            // GetDirectoryName returns null; an empty string is used instead.
            ProgramDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty;

            // If it is an absolute path:
            ConfigurationFilePath = pathIsAbsolute ? configurationFilePath : FileIO.CombinePaths(ProgramDirectory, configurationFilePath);

            // Instantiate all error reporters:
            ErrorReporter = new ANSI_PELSALIO_MRT_ErrorReporter();
            AnsiPelsalioMrtSummaryReporter = new ANSI_PELSALIO_MRT_SummaryReporter(this);

            // A missing file leaves ConfigurationFileDirectoryPath null and makes ParseTables
            // return at once; the error is recorded instead of thrown.
            if (!File.Exists(ConfigurationFilePath))
            {
                ErrorReporter.AddKnownException(
                    new MrtReaderInvalidConfigurationFilePathException(
                        this, ConfigurationFilePath));
                ConfigurationFileFound = false;
                return;
            }
            ConfigurationFileFound = true;
            ConfigurationFileDirectoryPath = Path.GetDirectoryName(ConfigurationFilePath);
            OnStatusUpdatedEvent("Configuration file found...");
        }

        private ANSI_PELSALIO_MRT_Reader()
        {
        }
        public List<MrtConfig> BaseMrtConfigs { get; protected set; }

        /// <summary>
        /// Dictionary of all config elements (not MrtConfig objects) by key Att_Name.Value;
        /// </summary>
        public Dictionary<string, Config> ConfigElements { get; protected set; }

        public Configurations ConfigurationsElement { get; protected set; }

        /// <summary>
        /// This is the in-built representation of the ANSI PELSALIO MRT tables
        /// as given by the configuration file(s).
        /// </summary>
        public ConfigurationsDocument DocConfigurations { get; protected set; }

        /// <summary>
        /// Dictionary of lists of linked mrt configs.<br>The key is the parent depth</br>
        /// <br>The value is the list of MRT Configs of that parent depth.</br>
        /// <br>ex: One document containing many child documents: ChildDocs.Count = N. </br>
        /// <br>{0, {ChildDoc1, ChildDoc2, ..., ChildDocN}}</br>
        /// </summary>
        public Dictionary<uint, List<MrtConfig>> LinkedMrtConfigs { get; protected set; }

        public List<MrtConfig> MrtConfigs { get; protected set; }

        /// <summary>
        /// Order matters: self-parented configs are removed before linking, and all linking is done
        /// before cross validation, because validation may use the parent links.
        /// </summary>
        public void ParseTables(bool shortenReportedErrorLocations = false)
        {
            // This is a static property, so each call changes the setting for every reader
            // instance.
            ShortenReportedErrorLocations = shortenReportedErrorLocations;
            if (!ConfigurationFileFound)
            {
                return;
            }
            OnStatusUpdatedEvent("Parsing configurations document...");
            try
            {
                // Only MrtException_Abs is caught, so any other exception from loading the file
                // reaches the caller.
                DocConfigurations = new ConfigurationsDocument(ConfigurationFilePath);
            }
            catch (MrtException_Abs mrtEx)
            {
                    ConfigurationFileParsedCorrectly = false;
                    ErrorReporter.AddKnownException(mrtEx);
                    return;
            }
            ConfigurationFileParsedCorrectly = true;
            ErrorReporter.SetConfigurationsErrorLog(DocConfigurations.ErrorLogger);
            ConfigurationsElement = DocConfigurations == null ? null : DocConfigurations.Configurations;
            ConfigElements = ConfigurationsElement == null ? null : ConfigurationsElement.Configs;

            MrtConfigs = new List<MrtConfig>();
            BaseMrtConfigs = new List<MrtConfig>();
            LinkedMrtConfigs = new Dictionary<uint, List<MrtConfig>>();

            // When no configs are found, or no base config exists, the method stops before linking
            // and no config error logs are collected.
            if (!AddValidMrtConfigs()) 
                return;

            if (!SetBaseMrtConfigs()) return;

            RemoveInvalidParents();
            LinkMrtConfigsToParents();
            MrtConfigsCrossDocumentValidation(DocConfigurations);
            OnStatusUpdatedEvent("Compiling errors...");
            AddAllMrtConfigExceptions();
        }

        protected void AddAllMrtConfigExceptions()
        {
            foreach (MrtConfig mrtConfig in MrtConfigs)
            {
                ErrorReporter.AddMrtConfigErrorLog(mrtConfig.ErrorReporter);
            }
        }

        protected bool AddValidMrtConfigs()
        {
            if (DocConfigurations == null ||
                DocConfigurations.Configurations == null || DocConfigurations.Configurations.Configs == null ||
                DocConfigurations.Configurations.Configs.Count == 0)
            {
                ErrorReporter.AddKnownException(
                    new MrtReaderFoundNoConfigurationsException(DocConfigurations));
                return false;
            }

            //add all MRTs
            foreach (var config in DocConfigurations.Configurations.Configs)
            {
                var nameOrWarn = config.Value.Att_Name == null ? "(no name specified)" : config.Value.Att_Name.Value;
                OnStatusUpdatedEvent(string.Format("Parsing documents in configuration with name {0}...", nameOrWarn));
                // Relative document paths inside each config are resolved against the
                // configuration file's directory.
                var mrt = new MrtConfig(config.Value, ConfigurationFileDirectoryPath);
                MrtConfigs.Add(mrt);
            }

            return MrtConfigs.Count > 0;
        }

        /// <summary>
        /// Links configs level by level. Level 0 holds the base configs, and level d+1 holds the
        /// configs whose parent name matches a config at level d.
        /// </summary>
        protected void LinkMrtConfigsToParents()
        {
            //link all child configs to their parent configs:
            uint d = 0;
            var unlinkedConfigs = new List<MrtConfig>(MrtConfigs);
            // Base configs are taken out first, so only the remaining configs can be reported as
            // unlinked.
            BaseMrtConfigs.ForEach(c => unlinkedConfigs.Remove(c));
            BaseMrtConfigs.ForEach(c => c.SetAsBaseConfig());
            LinkedMrtConfigs.Add(d, BaseMrtConfigs);
            List<MrtConfig> addToParentMrtConfigs;
            do
            {
                addToParentMrtConfigs = new List<MrtConfig>();
                foreach (MrtConfig construct in LinkedMrtConfigs[d])
                {
                    OnStatusUpdatedEvent(string.Format("Searching for children configurations of {0}...", construct.GetName()));
                    // Every config is scanned for each parent, so a config whose parent name
                    // appears at several levels can be linked more than once.
                    foreach (MrtConfig config in MrtConfigs)
                    {
                        if (config.Config == null || config.Config.Att_Parent == null ||
                            string.IsNullOrEmpty(config.Config.Att_Parent.Value))
                        {
                            continue; //has no parent declared
                        }
                        // Names are compared exactly, with case and whitespace counting, so "A"
                        // and "a " do not match.
                        if (config.Config.Att_Parent.Value == construct.Config.Att_Name.Value)
                        {
                            //link child to parent
                            config.LinkToParent(construct);

                            //add linked config to intermediate collection
                            addToParentMrtConfigs.Add(config);

                            //remove newly linked config from the list of unlinked configs
                            unlinkedConfigs.Remove(config);
                            OnStatusUpdatedEvent(string.Format("Linking configuration {0} to parent {1}...", config.GetName(), construct.GetName()));
                        }
                    }
                }
                d++;
                // The loop stops at the first level with no new children. Configs in a parent
                // cycle are never reached and are reported as unlinked.
                if (addToParentMrtConfigs.Count != 0)
                    LinkedMrtConfigs.Add(d, addToParentMrtConfigs);
            } while (addToParentMrtConfigs.Count != 0);
            // All configs whose parent was never found are reported together in one exception.
            if (unlinkedConfigs.Count != 0)
            {
                ErrorReporter.AddKnownException(
                    new MrtReaderParentConfigLinkNotFoundException(
                        unlinkedConfigs.Select(uc => uc.Config).ToList()));
            }
        }

        /// <summary>
        /// Every config is validated, including unlinked ones. The checks run in this order, field
        /// definitions first, then TOT records and fields.
        /// </summary>
        protected void MrtConfigsCrossDocumentValidation(ConfigurationsDocument configurations)
        {
            foreach (MrtConfig config in MrtConfigs)
            {
                OnStatusUpdatedEvent(string.Format("Cross-validating documents in configuration {0}...", config.GetName()));
                //validate the correct structure of each MRT's field defs
                config.CrossValidateFieldDefinitions_RecordTypeDesc(configurations);
                config.CrossValidateFieldDefinitions_LookUpCodes(configurations);

                //validate the correct structure of tot records to its field defs
                config.CrossValidateTOTRecords_RecordTypeDesc(configurations);

                //validate tot field names to that of the field defs
                config.CrossValidateTOTFields_FieldDefinitions(configurations);

                //validate tot field values to that of the field defs
                config.CrossValidateTOTFields_TOTFieldDetail(configurations);
            }
        }

        protected void OnStatusUpdatedEvent(string statusmessage)
        {
            if (StatusUpdatedEvent != null)
            {
                StatusUpdatedEvent(statusmessage);
            }
        }

        //removes any config objects that have their own name as their parent
        protected void RemoveInvalidParents()
        {
            OnStatusUpdatedEvent("Removing unlinked configurations...");
            // ToList takes a copy, so configs can be removed from MrtConfigs while this loop runs.
            foreach (
                MrtConfig c in
                    MrtConfigs.ToList()
                        .Where(
                            c =>
                                c.Config != null && c.Config.Att_Name != null && c.Config.Att_Parent != null &&
                                c.Config.Att_Name.Value == c.Config.Att_Parent.Value))
            {
                ErrorReporter.AddKnownException(
                    new MrtReaderParentConfigLinkEqualsSelfException(c.Config));
                MrtConfigs.Remove(c);
            }
        }

        /// <summary>
        /// A base config needs a non-empty name and no parent, or an empty parent. A config with no
        /// name is never a base config.
        /// </summary>
        protected bool SetBaseMrtConfigs()
        {
            OnStatusUpdatedEvent("Finding base configurations (no parents)...");
            BaseMrtConfigs.AddRange(
                MrtConfigs.Where(c => c.Config != null && c.Config.Att_Name != null && !string.IsNullOrEmpty(c.Config.Att_Name.Value))
                    .Where(c => c.Config.Att_Parent == null || string.IsNullOrEmpty(c.Config.Att_Parent.Value)));
            return BaseMrtConfigs.Count > 0;
        }


        public string ExpectedName
        {
            get { return "ANSI/PELSALIO-MELMELIN Machine Readable Tables"; }
        }

        public string Location(bool shorten = false)
        {
            return shorten ? "A/N-MELMELIN MRTs" : ExpectedName;
        }

        /// <summary>
        /// Tells whether reported error locations are shortened; set by <see cref="ParseTables"/>.
        /// </summary>
        public static bool ShortenReportedErrorLocations { get; protected set; }

        public delegate void StatusUpdatedEventHandler(string statusMessage);
    }
}
