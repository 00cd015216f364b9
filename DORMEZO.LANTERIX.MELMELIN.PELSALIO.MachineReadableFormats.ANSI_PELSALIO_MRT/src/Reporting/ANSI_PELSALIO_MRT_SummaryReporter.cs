/*
 * Builds plain-text summary reports about the configurations held by an ANSI_PELSALIO_MRT_Reader,
 * assembling each section in a StringBuilder and returning it as a string. Summary is the
 * top-level path: a header and options, then the configuration file summary, and stopping there if
 * the file was not found. Otherwise it adds the linked-configuration validity and hierarchy report
 * and, when Options.ReportConfigContents is set, the per-config contents report.
 * SummaryReportOptions holds which configs and document types to include and which configs get
 * update history. Its Specify methods build those choices up step by step, and a null document
 * list means all types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting
{
    [Serializable]
    public class ANSI_PELSALIO_MRT_SummaryReporter
    {
        public readonly ANSI_PELSALIO_MRT_Reader Reader;
        /// <summary>
        /// Backing field for Options; after construction it is never null, because ReplaceOptions
        /// substitutes default options for null.
        /// </summary>
        private SummaryReportOptions _options;

        /// <summary>
        /// Canonical document type names, one per known processor. They serve as the default list
        /// when no types are requested, and as the set that requested names are checked against,
        /// ignoring case.
        /// </summary>
        public readonly string[] ValidDocumentNames = {MrtDocuments.FieldDefinitions.FieldDefinitionsDocumentProcessor.DocumentType(), MrtDocuments.LookupCodes.LookupCodesDocumentProcessor.DocumentType(), MrtDocuments.RecordTypeDesc.RecordTypeDescDocumentProcessor.DocumentType(), MrtDocuments.TOTRecords.TOTRecordsDocumentProcessor.DocumentType(), MrtDocuments.TOTFields.TOTFieldsDocumentProcessor.DocumentType(), MrtDocuments.TOTFieldDetails.TOTFieldDetailsDocumentProcessor.DocumentType(), MrtDocuments.KnownErrors.KnownErrorsDocumentProcessor.DocumentType(), MrtDocuments.FieldDefFix.FieldDefFixesDocumentProcessor.DocumentType()};


        public ANSI_PELSALIO_MRT_SummaryReporter(ANSI_PELSALIO_MRT_Reader reader, SummaryReportOptions options = null)
        {
            Reader = reader;
            // Passing null options gives default SummaryReportOptions, so Summary can read Options
            // without a null check.
            ReplaceOptions(options);
        }

        public SummaryReportOptions Options { get { return _options; } protected set { _options = value; } }

        public void ReplaceOptions(SummaryReportOptions options)
        {
            Options = options ?? new SummaryReportOptions();
        }

        /// <summary>
        /// Uses the options argument rather than Options. A null ConfigsAndDocumentsToReport
        /// selects every config in Reader.MrtConfigs; otherwise only configs whose GetName(true) is
        /// a key are reported.
        /// </summary>
        public string ReportConfigContents(SummaryReportOptions options)
        {
            var p = new StringBuilder();
            p.AppendLine(StringMarkup.LineBreakTitleBetween("Config Contents", '='));
            
            var listConfigs = options.ConfigsAndDocumentsToReport==null?null:options.ConfigsAndDocumentsToReport.Keys.ToList();
            p.AppendLine("Output Options:");
            // When specific configs are requested, the label is left blank and each requested name
            // follows on its own line.
            p.AppendLine(string.Format("{0}Report Config Content for: {1}", StringMarkup.SmallTab, listConfigs==null?"All Configs":string.Empty));
            if (listConfigs != null)
            {
                foreach (var config in listConfigs)
                {
                    var found = Reader.MrtConfigs.Any(c => c.GetName(true) == config);;
                    // Requested names with no matching config are still listed, marked " (Not
                    // Found)".
                    p.AppendLine(string.Format("{0}{0}{1}{2}", StringMarkup.SmallTab, config, found ? string.Empty : " (Not Found)"));
                }
            }

            // An empty, non-null dictionary selects no configs and falls through to "No
            // Configurations Found."
            var listConfigsSelected = listConfigs == null ? Reader.MrtConfigs : Reader.MrtConfigs.Where(c => listConfigs.Contains(c.GetName(true))).ToList();
            if (listConfigsSelected != null && listConfigsSelected.Any())
            {
                foreach (var config in listConfigsSelected)
                {
                    var configName = config.GetName();
                    // Example: with an entry for "A" holding ["lookupcodes"], only that type is
                    // reported for A; a config with no entry gets DocumentsToReportAllConfigs, or
                    // null, meaning all types.
                    var documents = options.GetDocumentsForConfig(configName);
                    var updateHistory = options.GetUpdateHistoryForConfig(configName);
                    p.AppendLine(ReportConfigContents(config, updateHistory, documents));
                }
            }
            else
            {
                p.AppendLine();
                p.AppendLine("No Configurations Found.");
            }

            p.AppendLine(StringMarkup.LineBreakTitleBetween("END Config Contents", '='));
            return p.ToString();
        }

        /// <summary>
        /// Returns an empty string when the config or its name attribute is missing. Each requested
        /// type is printed with a status, and matching processors are collected to write their own
        /// summaries after the document stats.
        /// </summary>
        public string ReportConfigContents(MrtConfig config, bool reportHistory = false, List<string> documentTypes=null)
        {
            if (config == null || config.Config == null || config.Config.Att_Name==null)
            {
                return string.Empty;
            }
            var p = new StringBuilder();
            p.AppendLine(StringMarkup.LineBreakTitleBetween(config.Config.Att_Name.Value, '-'));


            //Get Document Types Report Options
            p.AppendLine("Output Options:");
            // This label is decided before documentTypes is defaulted, so a null argument shows
            // "All Types" and then lists every valid name.
            p.AppendLine(string.Format("{0}Document Types to Report: {1}", StringMarkup.SmallTab, documentTypes == null ? "All Types" : string.Empty));
            var docsFound = new List<IMrtDocumentProcessor>();
            documentTypes = documentTypes ?? ValidDocumentNames.ToList();

            foreach (var docType in documentTypes)
            {
                // The lookup only checks that the name is valid. Processors are matched against
                // docType itself, ignoring case, so the lower-cased names stored by
                // SummaryReportOptions still match.
                var docTypeInCaps = ValidDocumentNames.FirstOrDefault(d => d.Equals(docType, StringComparison.OrdinalIgnoreCase));
                var proc = docTypeInCaps != null
                    ?config.MrtDocumentProcessors.Where(dp => dp.DocumentTypeName().Equals(docType, StringComparison.OrdinalIgnoreCase)).ToList()
                    :null;
                var found = proc != null && proc.Any();
                // An unknown name gives " (Invalid Type)". A valid name with no processor in this
                // config gives " (Not Found)".
                var strFound = docTypeInCaps == null ? " (Invalid Type)" : found ? string.Empty : " (Not Found)";
                p.AppendLine(string.Format("{0}{0}{1}{2}", StringMarkup.SmallTab, docType, strFound));

                //Update processors if found
                if(found)
                {
                    // Every processor of a matching type is kept, so summaries come out in the
                    // order the types were requested.
                    docsFound.AddRange(proc);
                }
            }

            //Update History
            p.AppendLine(string.Format("{0}Report Update History: {1}", StringMarkup.SmallTab, reportHistory));

            //Document Stats Included in detailed config
            p.AppendLine();
            p.AppendLine(ReportConfigDocumentsStats(config));
            //anything with a method for reporting
            foreach (var proc in docsFound)
            {
                // Each found processor writes its own content summary through
                // ReportContentSummary, with the history flag passed on.
                p.AppendLineUnlessEmpty(ReportConfigDocumentProcessorContents(proc, reportHistory));
            }

            p.AppendLinesNoDuplicate(StringMarkup.LineBreakTitleBetween(string.Format("END {0}", config.Config.Att_Name.Value), '-'), true, true);
            return p.ToString();
        }

        public string ReportConfigDocumentProcessorContents(IMrtDocumentProcessor docProc, bool reportHistory = false)
        {
            if (docProc == null)
            {
                return string.Empty;
            }
            // A null processor gives an empty string instead of a call.
            return docProc.ReportContentSummary(reportHistory);
        }

        /// <summary>
        /// Lists every document in the config with its expected name and location. Only documents
        /// that are MrtDocumentXml_Abs add their own stats.
        /// </summary>
        public string ReportConfigDocumentsStats(MrtConfig config)
        {
            if (config == null)
            {
                return string.Empty;
            }
            var p = new StringBuilder();
            p.AppendLine(StringMarkup.LineBreakEmbeddedTitle("Config Documents Report", '.'));
            // An empty document list still gets the closing title line below, after the note.
            if (config.MrtDocumentList.Count == 0)
            {
                p.AppendLine();
                p.AppendLine("No valid documents found.");
                p.AppendLine();
            }

            foreach (var doc in config.MrtDocumentList)
            {
                p.AppendLine();
                p.AppendLine(string.Format("{0} at {1}", doc.ExpectedName,doc.Location(false)));

                var xmlDoc = doc as MrtDocumentXml_Abs;
                if (xmlDoc != null)
                {
                    xmlDoc.ReportStats(p);
                }

                p.AppendLine();
            }
            // Append rather than AppendLine, so the caller's AppendLine ends this line.
            p.Append(StringMarkup.LineBreakEmbeddedTitle("END Config Documents Report", '.'));
            return p.ToString();
        }

        /// <summary>
        /// The file path is always printed. Summary uses the same ConfigurationFileFound flag to
        /// stop after this section.
        /// </summary>
        public string ReportConfigurationsDocumentSummary()
        {
            var p = new StringBuilder();
            p.AppendLine("Configurations File Location:");
            p.AppendLine(string.Format("{0}{1}", StringMarkup.SmallTab, Reader.ConfigurationFilePath));
            if (!Reader.ConfigurationFileFound)
            {
                p.AppendLine("The Configurations file was not found.");
                return p.ToString();
            }
            p.AppendLine();
            // A found file with null DocConfigurations is reported as having no valid
            // configurations, and stats are skipped.
            if(Reader.DocConfigurations == null)
            {
                p.AppendLine("No valid configurations are present in the document.");
                return p.ToString();
            }

            Reader.DocConfigurations.ReportStats(p);
            return p.ToString();
        }

        /// <summary>
        /// Validity runs over all levels flattened into one list; the hierarchy is then printed
        /// level by level.
        /// </summary>
        public string ReportConfigurationsOverview(Dictionary<uint, List<MrtConfig>> dictConfigsByLevel)
        {
            var p = new StringBuilder();
            p.AppendLine(StringMarkup.LineBreakTitleBetween("Linked Configurations Report", '='));
            p.AppendLine();

            //validity
            p.Append(ReportMrtConfigurationsValidity(dictConfigsByLevel));

            //hierarchy
            p.AppendLineNoDuplicate();
            p.Append(ReportMrtConfigurationsHierarchy(dictConfigsByLevel));

            p.AppendLine();
            
            p.AppendLine(StringMarkup.LineBreakTitleBetween("END Linked Configurations Report", '='));
            return p.ToString();
        }

        public string ReportMrtConfigurationsHierarchy(Dictionary<uint, List<MrtConfig>> dictConfigsByLevel)
        {
            var p = new StringBuilder();
            // A null or empty dictionary gives an empty string. Levels appear in the dictionary's
            // enumeration order.
            if (dictConfigsByLevel != null && dictConfigsByLevel.Any())
            {
                foreach (var levelDictValue in dictConfigsByLevel)
                {
                    p.AppendLine();
                    p.AppendLine(string.Format("Level {0} Configurations: {1}", levelDictValue.Key, levelDictValue.Value.Count()));
                    p.AppendLine();
                    // Each config on the level becomes one line with its family names joined by
                    // "--->".
                    p.Append(ReportMrtHistoryStacks(levelDictValue.Value, "--->"));
                }
            }
            return p.ToString();
        }

        /// <summary>
        /// Flattens every level into one list. A null or empty dictionary gives an empty list, so
        /// the report shows zero counts.
        /// </summary>
        public string ReportMrtConfigurationsValidity(Dictionary<uint, List<MrtConfig>> dictConfigsByLevel)
        {
            var allConfigs = new List<MrtConfig>();
            if (dictConfigsByLevel != null && dictConfigsByLevel.Any())
            {
                foreach (var levelDictValue in dictConfigsByLevel)
                {
                    allConfigs.AddRange(levelDictValue.Value);
                }
            }
            return ReportMrtConfigurationsValidity(allConfigs);
        }

        /// <summary>
        /// listConfigs must not be null. Configs are split by ErrorReporter.Valid(), and the valid
        /// ones that also carry a Warning category form a subset.
        /// </summary>
        public string ReportMrtConfigurationsValidity(List<MrtConfig> listConfigs)
        {
            var p = new StringBuilder();
            p.AppendLine(string.Format("Total Parsed Configurations : {0}", listConfigs.Count()));

            var invalidConfigs = listConfigs.Where(c=>!c.ErrorReporter.Valid()).ToList();
            var validConfigs = listConfigs.Where(c => c.ErrorReporter.Valid()).ToList();
            var validConfigsWithWarning = validConfigs.Where(c => c.ErrorReporter.HasExceptionCategory(MrtException_Abs.eCategory.Warning)).ToList();

            // Append keeps the line open, so the warning note shares it. Example: 4 valid, 2 with
            // warnings gives "Valid Parsed Configurations : 4", then SmallTab, then "(warnings
            // present in 2 of 4)".
            p.Append(string.Format("Valid Parsed Configurations : {0}", validConfigs.Count()));
            if (validConfigsWithWarning.Count > 0)
            {
                p.AppendLine(string.Format("{0}(warnings present in {1} of {2})",StringMarkup.SmallTab, validConfigsWithWarning.Count(), validConfigs.Count()));
            }
            else
            {
                p.AppendLine();
            }

            foreach (var config in validConfigs)
            {
                // For each valid config, the parents that are invalid or valid with warnings are
                // named in CSV lists; a config with neither gets only its name line.
                var invalidParents = config.ConfigParentsInvalid();
                var warningParents = config.ConfigParentsValidWithWarning();
                p.AppendLine(string.Format("{0}{1}{2}", StringMarkup.SmallTab, config.GetName(), validConfigsWithWarning.Contains(config)?"*warnings present*":string.Empty));

                if (invalidParents.Any())
                {
                    p.AppendLine(string.Format("{0}{0}{1}", StringMarkup.SmallTab, string.Format("Invalid Parents: [{0}]", CsvFormat.GetCsvFromList(invalidParents.Select(c => c.GetName()).ToList(), true))));
                }
                if (warningParents.Any())
                {
                    p.AppendLine(string.Format("{0}{0}{1}", StringMarkup.SmallTab, string.Format("Parents with Warnings: [{0}]", CsvFormat.GetCsvFromList(warningParents.Select(c => c.GetName()).ToList(), true))));
                }
            }

            p.AppendLine(string.Format("Invalid Parsed Configurations : {0}", invalidConfigs.Count()));
            foreach (var config in invalidConfigs)
            {
                p.AppendLine(string.Format("{0}{1}", StringMarkup.SmallTab, config.GetName()));
            }

            return p.ToString();
        }

        /// <summary>
        /// Order of sections: title, application name and version, timestamp, options,
        /// configuration file summary, linked configurations overview, then optional config
        /// contents.
        /// </summary>
        public string Summary()
        {            
            var p = new StringBuilder();
            p.AppendLine(StringMarkup.LineBreakTitleBetween(string.Format("{0} Summary Report", Reader.ExpectedName), '*'));
            p.AppendLine();
            p.ApplicationNameAndVersion();
            p.AppendLine();
            p.Append(FileIO.TimeStampUtcWithLocalTime);
            // The timestamp is appended without a break, so NewLine plus AppendLine ends it and
            // leaves one blank line.
            p.AppendLine(Environment.NewLine);

            //Put in local options
            p.AppendLine("Output Options:");
            p.AppendLine(string.Format("{0}Report Configuration Contents: {1}", StringMarkup.SmallTab, Options.ReportConfigContents));
            p.AppendLine();

            p.Append(ReportConfigurationsDocumentSummary());

            // With no configuration file there is nothing linked to report, so the summary ends
            // after the file section.
            if (!Reader.ConfigurationFileFound)
            {
                return p.ToString();
            }
            

            p.AppendLine();
            p.Append(ReportConfigurationsOverview(Reader.LinkedMrtConfigs));

            if (Options.ReportConfigContents)
            {
                //Config Contents Subtitle retreived in ReportConfigContents:
                p.AppendLine();
                // The current Options decide which configs, document types and update histories
                // appear.
                p.Append(ReportConfigContents(Options));
            }
            return p.ToString();
        }


       

        /// <summary>
        /// Static. Writes one line per config, joining the Att_Name of each member of its
        /// ConfigFamily with the separator, so every family member needs a non-null Config and name
        /// attribute.
        /// </summary>
        public static string ReportMrtHistoryStacks(List<MrtConfig> listConfig, string separtor = "--->")
        {
            var p = new StringBuilder();
            foreach (var hist in listConfig.Select(config => CsvFormat.GetCsvFromList(config.ConfigFamily().Select(c => c.Config.Att_Name.Value).ToList(), separtor)))
            {
                p.AppendLine(hist);
            }
            return p.ToString();
        }
    }

    /// <summary>
    /// Report filters where null means no restriction. The Specify methods merge new choices into
    /// what is already set instead of overwriting it.
    /// </summary>
    [Serializable]
    public class SummaryReportOptions
    {
        /// <summary>
        /// Keys are config names; values are lower-cased document types, or null for all types. A
        /// null dictionary means all configs.
        /// </summary>
        public Dictionary<string, List<string>> ConfigsAndDocumentsToReport = null;
        /// <summary>
        /// Fallback document list for any config without its own non-null entry.
        /// </summary>
        public List<string> DocumentsToReportAllConfigs = null;
        public bool ReportConfigContents = true;

        public bool ReportUpdateHistoryAllConfigs = false;
        public List<string> ReportUpdateHistoryByConfig = null;

        public List<string> GetDocumentsForConfig(string configName)
        {
            // A config whose entry holds null also falls through to the all-configs list, because
            // result is still null.
            var result = ConfigsAndDocumentsToReport == null ? null : ConfigsAndDocumentsToReport.ContainsKey(configName) ? ConfigsAndDocumentsToReport[configName] : null;
            if(result == null && DocumentsToReportAllConfigs != null)
            {
                result = DocumentsToReportAllConfigs;
            }
            return result;
        }

        public bool GetUpdateHistoryForConfig(string configName)
        {
            // The global flag overrides the per-config list.
            if (ReportUpdateHistoryAllConfigs)
            {
                return true;
            }
            // Contains is case-sensitive, so the name must match configName exactly.
            return ReportUpdateHistoryByConfig != null && ReportUpdateHistoryByConfig.Contains(configName);
        } 

        /// <summary>
        /// Empty names are ignored. A null refined list resets the config to all types; a new list
        /// replaces a null entry, and otherwise it is merged in as a distinct union.
        /// </summary>
        public void SpecifyConfigAndDocumentOptions(string configName, List<string> documents = null)
        {
            if (string.IsNullOrEmpty(configName))
            {
                return;
            }
            documents = ParseAndRefineDocumentList(documents);
            if (ConfigsAndDocumentsToReport == null)
            {
                ConfigsAndDocumentsToReport = new Dictionary<string, List<string>>
                {
                    {configName, documents}
                };
            }
            else if (ConfigsAndDocumentsToReport.ContainsKey(configName))
            {
                if (documents == null)
                {
                    ConfigsAndDocumentsToReport[configName] = null;
                }
                else if (ConfigsAndDocumentsToReport[configName] == null)
                {
                    ConfigsAndDocumentsToReport[configName] = documents;
                }
                else
                {
                    // The stored list is extended in place, then replaced by a distinct copy.
                    // Example: ["lookupcodes"] plus [" LookupCodes", "totfields"] refines and
                    // merges to ["lookupcodes", "totfields"].
                    ConfigsAndDocumentsToReport[configName].AddRange(documents);
                    ConfigsAndDocumentsToReport[configName] = ConfigsAndDocumentsToReport[configName].Distinct().ToList();
                }
            }
            else
            {
                ConfigsAndDocumentsToReport[configName] = documents;
            }
        }

        /// <summary>
        /// Same merge rules as per-config entries: null clears the restriction, a list sets it or
        /// is joined with the existing one.
        /// </summary>
        public void SpecifyDocumentsForAllConfigs(List<string> documents = null)
        {
            documents = ParseAndRefineDocumentList(documents);
            if (DocumentsToReportAllConfigs == null)
            {
                DocumentsToReportAllConfigs = documents;
            }
            else if(documents == null)
            {
                DocumentsToReportAllConfigs = null;
            }
            else
            {
                DocumentsToReportAllConfigs.AddRange(documents);
                DocumentsToReportAllConfigs = DocumentsToReportAllConfigs.Distinct().ToList();
            }
        }

        /// <summary>
        /// Adds the name once; empty names and repeats are ignored.
        /// </summary>
        public void SpecifyUpdateHistoryForConfig(string configName)
        {
            if (string.IsNullOrEmpty(configName))
            {
                return;
            }
            if (ReportUpdateHistoryByConfig == null)
            {
                ReportUpdateHistoryByConfig = new List<string>{configName};
            }
            else
            {
                if (ReportUpdateHistoryByConfig.Contains(configName))
                {
                    return;
                }
                ReportUpdateHistoryByConfig.Add(configName);
            }
        }

        //private
        private List<string> ParseAndRefineDocumentList(List<string> documentsList)
        {
            var d = documentsList;
            // Drops null or empty entries, trims, lower-cases and removes duplicates.
            // Whitespace-only entries pass the filter and become "". Example: [" A ", "a", ""]
            // gives ["a"].
            d = d == null ? null : d.Where(d2=>!string.IsNullOrEmpty(d2)).Select(d2=>d2.Trim().ToLower()).Distinct().ToList();
            // An empty result turns into null, so a list of only null or empty entries means all
            // types rather than none.
            d = d == null || d.Count == 0 ? null : d;
            return d;
        }
    }
}
