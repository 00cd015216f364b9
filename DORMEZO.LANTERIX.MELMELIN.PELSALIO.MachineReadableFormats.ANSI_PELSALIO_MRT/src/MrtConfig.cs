using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.IO;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Attributes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.AllXml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.KnownErrors;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TraditionalToXml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.XmlToTraditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT
{
    /// <summary>
    /// Class type which captures the Machine Readable Tables (MRT) configuration file XML document and an instance of its data encoded within it.
    /// This class is serializable into binary.
    /// </summary>
    [Serializable]
    public class MrtConfig
    {
        /*********************************************************************
         * MEMBER PROPERTIES
         *********************************************************************/

        /// <summary>
        /// The instance of configuration data encoded from the configuration file XMLDocument that is represented by this object.
        /// </summary>
        public Config Config { get; protected set; }

        /// <summary>
        /// The directory path to the MRT configuration file XMLDocument that is represented by this object.
        /// </summary>
        public string ConfigurationFileDirectoryPath { get; protected set; }

        /// <summary>
        /// AllXml document associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public AllXmlDocument Doc_AllXml { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public FieldDefinitionsDocument Doc_FieldDefinitions { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public KnownErrorsDocument Doc_KnownErrors { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public LookupCodesDocument Doc_LookupCodes { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public RecordTypeDescDocument Doc_RecordTypeDesc { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public TOTFieldDetailsDocument Doc_TOTFieldDetails { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public TOTFieldsDocument Doc_TOTFields { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public TOTRecordsDocument Doc_TOTRecords { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public FieldDefFixesDocument Doc_TraditionalFieldDefFixes { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public TraditionalToXmlDocument Doc_TraditionalToXml { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public FieldDefFixesDocument Doc_XmlFieldDefFixes { get; protected set; }

        /// <summary>
        /// One of the MRT documents associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public XmlToTraditionalDocument Doc_XmlToTraditional { get; protected set; }

        /// <summary>
        /// The instance of <see cref="MrtConfigErrorReporter"/> that holds the reporting in relation to submitted documents.
        /// </summary>
        public MrtConfigErrorReporter ErrorReporter { get; protected set; }

        /// <summary>
        /// List of all of the <see cref="MrtDocument_Abs"/>s that are associated with this configuration file.
        /// </summary>
        public List<MrtDocument_Abs> MrtDocumentList { get; protected set; }

        /// <summary>
        /// List of all of the <see cref="IMrtDocumentProcessor"/>s that are associated with this configuration file (which includes documents inherited from parent configurations).
        /// </summary>
        public List<IMrtDocumentProcessor> MrtDocumentProcessors { get; protected set; }

        /// <summary>
        /// The MRT configuration that is the parent of this configuration.  If this is null, then no parent configuration was specified for this configuration.
        /// </summary>
        public MrtConfig ParentConfig { get; protected set; }

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.FieldDefinitions.FieldDefinitionsDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public FieldDefinitionsDocumentProcessor ProcessorFieldDefinitions { get; protected set; }

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.KnownErrors.KnownErrorsDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public KnownErrorsDocumentProcessor ProcessorKnownErrors { get; protected set; }

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.LookupCodes.LookupCodesDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public LookupCodesDocumentProcessor ProcessorLookupCodes { get; protected set; }

        /// <summary>
        /// The processor for the namespace map that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public NSMapProcessor ProcessorNsMap { get; protected set; }

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.RecordTypeDesc.RecordTypeDescDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public RecordTypeDescDocumentProcessor ProcessorRecordTypeDesc { get; protected set; }

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.TOTFieldDetails.TOTFieldDetailsDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public TOTFieldDetailsDocumentProcessor ProcessorTOTFieldDetails {get; protected set;}

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.TOTFields.TOTFieldsDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public TOTFieldsDocumentProcessor ProcessorTOTFields { get; protected set; }

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.TOTRecords.TOTRecordsDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public TOTRecordsDocumentProcessor ProcessorTOTRecords { get; protected set; }

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.FieldDefFix.FieldDefFixesDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public FieldDefFixesDocumentProcessor ProcessorTraditionalFieldDefFixes { get; protected set; }

        /// <summary>
        /// The processor for the <see cref="MrtDocuments.FieldDefFix.FieldDefFixesDocument"/> that is associated with this MRT configuration file that is represented by this object.
        /// </summary>
        public FieldDefFixesDocumentProcessor ProcessorXmlFieldDefFixes { get; protected set; }

        /// <summary>
        /// The directory path to the schema files (XSDs) for the output XML files that are represented by these documents.
        /// </summary>
        public string SchemaDirPath { get; protected set; }

        /*********************************************************************
         * CONSTRUCTORS
         *********************************************************************/

        /// <summary>
        /// Constructor requires the <see cref="Config"/> data and the configuration directory path.
        /// </summary>
        /// <param name="config"><see cref="Config"/> data that represents configuration.</param>
        /// <param name="configurationsFileDirectoryPath">The directory path to the configuration file that represents this configuration.</param>
        public MrtConfig(Config config, string configurationsFileDirectoryPath)
        {
            Config = config;
            // The reporter is created before ParseDocuments because parsing reports path and
            // document failures into it.
            ErrorReporter = new MrtConfigErrorReporter(this);
            ConfigurationFileDirectoryPath = configurationsFileDirectoryPath;

            MrtDocumentList = new List<MrtDocument_Abs>();
            MrtDocumentProcessors = new List<IMrtDocumentProcessor>();

            // Processors are not built here. Parent order is known only after every configuration
            // file is parsed, so SetAsBaseConfig or LinkToParent must run later, and until then
            // every Processor* property is null.
            ParseDocuments();
            // don't set base config here because the configuration files are parsed first before the order of inheritance is known
                // ConfigParentMatcher will have to set base config at the right time

            SetNameSpaceMap();
        }

        /// <summary>
        /// Private constructor prohibits programmatic calls that don't provide configuration arguments.
        /// </summary>
        private MrtConfig() {}

        /*********************************************************************
         * MEMBER METHODS
         *********************************************************************/

        /// <summary>
        /// Produce a list of <see cref="MrtConfig"/> objects that include this object, followed by its parent and down along the line of ancestry.
        /// </summary>
        /// <param name="includeSelf">Indicates whether to include this object in the front of the list.</param>
        /// <returns>The list of <see cref="MrtConfig"/> objects in this configuration's family.</returns>
        public List<MrtConfig> ConfigFamily(bool includeSelf = true)
        {
            // With includeSelf false the list holds ancestors only, nearest parent first. For a
            // chain C -> B -> A, C.ConfigFamily(false) gives [B, A].
            List<MrtConfig> configsFam = includeSelf ? new List<MrtConfig>() { this } : new List<MrtConfig>();
            MrtConfig parent = this;

            // Walks ParentConfig links until one is null. The chain must not loop back on itself,
            // or this never ends.
            while(parent.ParentConfig != null)
            {
                configsFam.Add(parent.ParentConfig);
                parent = parent.ParentConfig;
            }

            return configsFam;
        }

        /// <summary>
        /// Produce a list of parent <see cref="MrtConfig"/> objects whose exceptions are within the provided <see cref="MrtException_Abs.eCategory"/>.
        /// </summary>
        /// <param name="matchCategory">The category to match to see if it exists.</param>
        /// <param name="anyExceptCategory">Indicates whether to match only the exact category when it is present or match any category except the one that matches the one provided.</param>
        public List<MrtConfig> ConfigParents(MrtException_Abs.eCategory matchCategory, bool anyExceptCategory = false)
        {
            // ConfigFamily(false) leaves this configuration out, so only ancestors are tested,
            // never this object's own reporter.
            return anyExceptCategory
                ? ConfigFamily(false).Where(c => c.ErrorReporter.HasAnyExceptionCategoryExcept(matchCategory)).ToList()
                : ConfigFamily(false).Where(c => c.ErrorReporter.HasExceptionCategory(matchCategory, false)).ToList();
        }

        /// <summary>
        /// Method determines if any of the parent configurations are either invalid.
        /// </summary>
        public List<MrtConfig> ConfigParentsInvalid()
        {
            // Valid(true) is the same test ConfigParentsValid uses, negated, so each ancestor
            // lands in exactly one of the two lists.
            return ConfigFamily(false).Where(c => !c.ErrorReporter.Valid(true)).ToList();
        }

        /// <summary>
        /// Method determines if any of the parent configurations are valid.
        /// </summary>
        public List<MrtConfig> ConfigParentsValid()
        {
            return ConfigFamily(false).Where(c => c.ErrorReporter.Valid(true)).ToList();
        }

        /// <summary>
        /// Method determines if any of the parent configurations are valid and have warnings.
        /// </summary>
        public List<MrtConfig> ConfigParentsValidWithWarning()
        {
            return ConfigFamily(false).Where(c => c.ErrorReporter.ValidAndHasWarnings()).ToList();
        }

        /// <summary>
        /// Method determines if all <see cref="MrtDocuments.FieldDefinitions.FieldDef"/>s that have an a CodeTable lookup, that the lookup table the <see cref="MrtDocuments.FieldDefinitions.FieldDef"/> references is present in the configuration's collection of CodeTables.
        /// </summary>
        /// <param name="configurations">The <see cref="MrtDocuments.Configurations.ConfigurationsDocument"/> that represents the configurations.</param>
        public void CrossValidateFieldDefinitions_LookUpCodes(MrtDocuments.Configurations.ConfigurationsDocument configurations)
        {
            // Run this after SetAsBaseConfig or LinkToParent, since it reads processors, which may
            // be inherited, and not the raw documents.
            if (ProcessorFieldDefinitions == null) { return; } // No field definitions processor, do nothing

            // If no lookup codes are available, the list of known tables is empty, so every code
            // table a field definition names is reported as missing.
            List<string> lookUpCodeTables = ProcessorLookupCodes == null || ProcessorLookupCodes.LookupCodesCompiled == null ? new List<string>() : ProcessorLookupCodes.LookupCodesCompiled.Keys.ToList();
            // FieldDefsLinked maps record type to field id to FieldDef. This flattens it and keeps
            // only the definitions that name a code table.
            var fieldDefs = ProcessorFieldDefinitions.FieldDefsLinked
                .SelectMany(recordTypeEntry => recordTypeEntry.Value, (recordTypeEntry, fldIdEntry) => new { recordTypeEntry = recordTypeEntry, fldIdEntry = fldIdEntry })
                .Where(a => a.fldIdEntry.Value.Ele_CodeTable != null)
                .Select(a => a.fldIdEntry.Value).ToList();
            // One entry is made per referenced table name, so a field naming tables "X" and "Y",
            // where only "X" exists, yields a single pair ("Y", field).
            var dataCheck = fieldDefs.SelectMany(fldDef => fldDef.Ele_CodeTable.Value, (fldDef, codeTable) => new { fldDef = fldDef, codeTable = codeTable })
                .Where(a => !lookUpCodeTables.Contains(a.codeTable))
                .Select(a => new Tuple<string, FieldDef>(a.codeTable, a.fldDef)).ToList();

            if(dataCheck.Count() != 0)
            {
                // All missing references go into one exception and not one per field.
                ErrorReporter.AddKnownException(new MrtConfigFieldDefLookupCodeTablesNotFoundException(configurations, this, dataCheck));
            }
        }

        /// <summary>
        /// Method determines if all <see cref="MrtDocuments.FieldDefinitions.FieldDef"/>s have a valid Record Type ID that references a Record located in <see cref="MrtDocuments.RecordTypeDesc.RecordTypeDescDocument"/>.
        /// </summary>
        /// <param name="configurations">The <see cref="MrtDocuments.Configurations.ConfigurationsDocument"/> that represents the configurations.</param>
        public void CrossValidateFieldDefinitions_RecordTypeDesc(MrtDocuments.Configurations.ConfigurationsDocument configurations)
        {
            if (ProcessorFieldDefinitions == null) { return; } // No field definitions processor, do nothing

            // A missing RecordTypeDesc processor gives an empty list, so every record type used by
            // field definitions is reported.
            List<uint> recordTypes = ProcessorRecordTypeDesc == null || ProcessorRecordTypeDesc.RecordDescsLinked == null ? new List<uint>() : ProcessorRecordTypeDesc.RecordDescsLinked.Keys.ToList();
            var fieldDefRecordTypes = ProcessorFieldDefinitions.FieldDefsLinked.Keys;
            // Only the record type keys are compared. Individual field ids are not checked against
            // record descriptions here.
            var dataCheck = fieldDefRecordTypes.Where(t => !recordTypes.Contains(t)).ToList();

            if (dataCheck.Count() != 0)
            {
                ErrorReporter.AddKnownException(new MrtConfigFieldDefRecordTypesNotFoundException(configurations, this, dataCheck));
            }
        }

        /// <summary>
        /// Method determines if all <see cref="MrtDocuments.TOTFields.TOTField"/>s have the proper identifier attributes that are associated and relate to the <see cref="MrtDocuments.FieldDefinitions.FieldDef"/>.
        /// </summary>
        /// <param name="configurations">The <see cref="MrtDocuments.Configurations.ConfigurationsDocument"/> that represents the configurations.</param>
        public void CrossValidateTOTFields_FieldDefinitions(MrtDocuments.Configurations.ConfigurationsDocument configurations)
        {
            // TOT fields are checked only when a TOT fields processor exists. A missing field
            // definitions processor is handled below by treating every TOT field as unmatched.
            if (ProcessorTOTFields == null) { return; } // No TOT fields processor, do nothing

            List<TOTField> fields = new List<TOTField>();

            if (ProcessorTOTFields.TOTFieldsLinked != null)
            {
                foreach (var tot in ProcessorTOTFields.TOTFieldsLinked.SelectMany(tot => tot.Value))
                {
                    // Fields are de-duplicated by Id across all entries, and the first one seen is
                    // kept. Later fields with an equal Id are not checked separately.
                    fields.AddRange(tot.Value.Where(totFld => !fields.Any(tf => tf.Id.EqualTo(totFld.Id, true))));
                }
            }

            // check that all of the fields in TOT file match the id criteria in the ones specified in the trad fld defs
            Dictionary<uint, Dictionary<string, FieldDef>> fieldDefs = ProcessorFieldDefinitions == null 
                ? new Dictionary<uint, Dictionary<string, FieldDef>>() 
                : ProcessorFieldDefinitions.FieldDefsLinked;
            List<TOTField> totFieldsWithoutFieldDef = new List<TOTField>();
            foreach (TOTField totFld in fields)
            {
                // A TOT field whose record type has no field definitions at all counts as
                // unmatched without searching further.
                if (!fieldDefs.ContainsKey(totFld.Id.RecordType)) { totFieldsWithoutFieldDef.Add(totFld); continue; }

                List<FieldDef> fieldDefCollection = fieldDefs[totFld.Id.RecordType].Select(e => e.Value).ToList();
                // Matching uses Id.AssociatedWith rather than key equality, so a TOT field id need
                // not be the exact dictionary key of a field definition.
                if (!fieldDefCollection.Any(rt => totFld.Id.AssociatedWith(rt)))
                {
                    totFieldsWithoutFieldDef.Add(totFld);
                }
            }

            if (totFieldsWithoutFieldDef.Count() != 0)
            {
                ErrorReporter.AddKnownException(new MrtConfigTOTFieldNotFoundException(configurations, this, totFieldsWithoutFieldDef));
            }
        }

        /// <summary>
        /// Method determines if all <see cref="MrtDocuments.TOTFields.TOTField"/>s and all <see cref="MrtDocuments.TOTFieldDetails.TOTFieldDetail"/>s have the proper identifier attributes that are associated and relate to the opposing object type.
        /// </summary>
        /// <param name="configurations">The <see cref="MrtDocuments.Configurations.ConfigurationsDocument"/> that represents the configurations.</param>
        public void CrossValidateTOTFields_TOTFieldDetail(MrtDocuments.Configurations.ConfigurationsDocument configurations)
        {
            List<MrtDocuments.TOTFields.TOTField> totFieldsExcTrue = new List<TOTField>();
            if (ProcessorTOTFields != null && ProcessorTOTFields.TOTFieldsLinked != null)
            {
                foreach (var tot in ProcessorTOTFields.TOTFieldsLinked.SelectMany(tot => tot.Value))
                {
                    foreach (TOTField totFld in tot.Value)
                    {
                        // Only TOT fields whose Exc element holds one of
                        // XDoc_Util.BooleanValuesTrue take part. Other TOT fields are not required
                        // to have details.
                        if (totFld.Ele_Exc != null && XDoc_Util.BooleanValuesTrue.Contains(totFld.Ele_Exc.Value) && !totFieldsExcTrue.Any(f => f.Duplicate(totFld))) { totFieldsExcTrue.Add(totFld); }
                    }
                }
            }

            List<MrtDocuments.TOTFieldDetails.TOTFieldDetail> totFieldDetails = new List<TOTFieldDetail>();
            if (ProcessorTOTFieldDetails != null && ProcessorTOTFieldDetails.TOTFieldDetailsLinked != null)
            {
                foreach (var totDetail in ProcessorTOTFieldDetails.TOTFieldDetailsLinked.SelectMany(totDetail => totDetail.Value))
                {
                    foreach (TOTFieldDetail totFldDetail in totDetail.Value)
                    {
                        // Details are de-duplicated with Duplicate so the same detail inherited
                        // through several entries is checked once.
                        if (!totFieldDetails.Any(td => td.Duplicate(totFldDetail))) { totFieldDetails.Add(totFldDetail); }
                    }
                }
            }

            // The check runs both ways: Exc fields with no related detail, and details with no
            // related Exc field. A detail tied only to a field without Exc=true is therefore
            // reported.
            List<TOTField> totFieldsWithNoFieldDetails = totFieldsExcTrue.Where(tf => !totFieldDetails.Any(fd => fd.RelatesTo(tf, false))).ToList();
            List<TOTFieldDetail> fieldDetailsWithNoTotFields = totFieldDetails.Where(fd => !totFieldsExcTrue.Any(tf => tf.RelatesTo(fd, false))).ToList();

            if (totFieldsWithNoFieldDetails.Count() != 0 || fieldDetailsWithNoTotFields.Count() != 0)
            {
                // Both lists travel in one exception, raised when either list is non-empty.
                ErrorReporter.AddKnownException(new MrtConfigTOTFieldDetailNotFoundException(configurations, this, totFieldsWithNoFieldDetails, fieldDetailsWithNoTotFields));
            }
        }

        /// <summary>
        /// Method determines if all <see cref="MrtDocuments.TOTRecords.TOTRecordMinMax"/>s have a valid Record Type ID that references a Record located in <see cref="MrtDocuments.RecordTypeDesc.RecordTypeDescDocument"/>.
        /// </summary>
        /// <param name="configurations">The <see cref="MrtDocuments.Configurations.ConfigurationsDocument"/> that represents the configurations.</param>
        public void CrossValidateTOTRecords_RecordTypeDesc(MrtDocuments.Configurations.ConfigurationsDocument configurations)
        {
            if (ProcessorTOTRecords == null) { return; } // No TOT records processor, do nothing

            List<uint> recordTypes = ProcessorRecordTypeDesc == null || ProcessorRecordTypeDesc.RecordDescsLinked == null ? new List<uint>() : ProcessorRecordTypeDesc.RecordDescsLinked.Keys.ToList();
            List<uint> totRecordsRecordTypes = new List<uint>();
            // Each value of TOTRecordsLinked_ReqsConsolidated is keyed by record type. The keys
            // from every value are gathered here, for example {1,2} and {2,14} become 1,2,2,14
            // before Distinct.
            foreach (List<uint> totEntry in ProcessorTOTRecords.TOTRecordsLinked_ReqsConsolidated.Values.Select(totEntry => totEntry.Keys.ToList())) { totRecordsRecordTypes.AddRange(totEntry); }
            // Distinct keeps each unknown record type from being reported more than once.
            totRecordsRecordTypes = totRecordsRecordTypes.Distinct().ToList();
            var dataCheck = totRecordsRecordTypes.Where(t => !recordTypes.Contains(t)).ToList();

            if (dataCheck.Count() != 0)
            {
                ErrorReporter.AddKnownException(new MrtConfigTOTRecordsRecordTypesNotFoundException(configurations, this, dataCheck));
            }
        }

        /// <summary>
        /// Method produces the name held by the configuration.  If none, returns "(Name not specified)".
        /// </summary>
        /// <param name="reportMissingNameAtt">Indicates whether to report the message at all if there is no name.  If false returns empty string.</param>
        /// <param name="prependLabel">Additional text to prepend to the begining of the name if name is specified.</param>
        public string GetName(bool reportMissingNameAtt = true, string prependLabel = null)
        {
            string name;
            // A missing Config, a missing Name attribute or an empty name are all treated as no
            // name.
            if (Config == null || Config.Att_Name == null || string.IsNullOrEmpty(Config.Att_Name.Value))
            {
                name = reportMissingNameAtt ? "(Name not specified)" : string.Empty;
            }
            else
            {
                name = Config.Att_Name.Value;
            }

            // The label is added even when the name is empty, so GetName(false, "Config:") with no
            // name returns "Config: " with a trailing space.
            if(prependLabel != null)
            {
                name = string.Format("{0} {1}", prependLabel, name);
            }

            return name;
        }

        /// <summary>
        /// Method links this <see cref="MrtConfig"/> to another one and inherits properties of the other <see cref="MrtConfig"/>.
        /// </summary>
        public void LinkToParent(MrtConfig parentConfig)
        {
            if (parentConfig == null || parentConfig.Config == null || Config == null) { return; }

            AttributeConfigName parentName = parentConfig.Config.Att_Name;
            AttributeConfigParent parent = Config.Att_Parent;
            // Linking happens only when this configuration's Parent attribute exactly equals the
            // parent's non-empty Name. On any mismatch the method returns with nothing inherited
            // and ParentConfig still null.
            if (parentName == null || parent == null || string.IsNullOrEmpty(parentName.Value) || parent.Value != parentName.Value) { return ; }

            // ParentConfig is set before the processors are chosen, so ConfigFamily sees the link
            // even if a processor constructor below throws.
            ParentConfig = parentConfig;

            if (parentConfig.ProcessorFieldDefinitions != null)
            {
                // If this configuration has its own document, a new processor is built on top of
                // the parent's. If it does not, the parent's processor instance is shared as is,
                // so the same object then sits in both configurations' MrtDocumentProcessors
                // lists.
                ProcessorFieldDefinitions = Doc_FieldDefinitions == null ? parentConfig.ProcessorFieldDefinitions : new FieldDefinitionsDocumentProcessor(Doc_FieldDefinitions, parentConfig.ProcessorFieldDefinitions);
                MrtDocumentProcessors.Add(ProcessorFieldDefinitions);
                // Only the field definitions and lookup codes processors copy their ErrorList into
                // this reporter. When the processor is shared, the parent's errors are therefore
                // reported again under this configuration.
                ErrorReporter.AddKnownExceptions(ProcessorFieldDefinitions.ErrorList);
            }
            else if (Doc_FieldDefinitions != null)
            {
                ProcessorFieldDefinitions = new FieldDefinitionsDocumentProcessor(Doc_FieldDefinitions, null);
                MrtDocumentProcessors.Add(ProcessorFieldDefinitions);
                ErrorReporter.AddKnownExceptions(ProcessorFieldDefinitions.ErrorList);
            }

            if (parentConfig.ProcessorLookupCodes != null)
            {
                ProcessorLookupCodes = Doc_LookupCodes == null ? parentConfig.ProcessorLookupCodes : new LookupCodesDocumentProcessor(Doc_LookupCodes, parentConfig.ProcessorLookupCodes);
                MrtDocumentProcessors.Add(ProcessorLookupCodes);
                ErrorReporter.AddKnownExceptions(ProcessorLookupCodes.ErrorList);
            }
            else if (Doc_LookupCodes != null)
            {
                ProcessorLookupCodes = new LookupCodesDocumentProcessor(Doc_LookupCodes, null);
                MrtDocumentProcessors.Add(ProcessorLookupCodes);
                ErrorReporter.AddKnownExceptions(ProcessorLookupCodes.ErrorList);
            }

            if (parentConfig.ProcessorTOTRecords != null)
            {
                ProcessorTOTRecords = Doc_TOTRecords == null ? parentConfig.ProcessorTOTRecords : new TOTRecordsDocumentProcessor(Doc_TOTRecords, parentConfig.ProcessorTOTRecords);
                MrtDocumentProcessors.Add(ProcessorTOTRecords);
            }
            else if (Doc_TOTRecords != null)
            {
                ProcessorTOTRecords = new TOTRecordsDocumentProcessor(Doc_TOTRecords, null);
                MrtDocumentProcessors.Add(ProcessorTOTRecords);
            }

            if (parentConfig.ProcessorTOTFields != null)
            {
                ProcessorTOTFields = Doc_TOTFields == null ? parentConfig.ProcessorTOTFields : new TOTFieldsDocumentProcessor(Doc_TOTFields, parentConfig.ProcessorTOTFields);
                MrtDocumentProcessors.Add(ProcessorTOTFields);
            }
            else if (Doc_TOTFields != null)
            {
                ProcessorTOTFields = new TOTFieldsDocumentProcessor(Doc_TOTFields, null);
                MrtDocumentProcessors.Add(ProcessorTOTFields);
            }

            if (parentConfig.ProcessorTOTFieldDetails != null)
            {
                ProcessorTOTFieldDetails = Doc_TOTFieldDetails == null ? parentConfig.ProcessorTOTFieldDetails : new TOTFieldDetailsDocumentProcessor(Doc_TOTFieldDetails, parentConfig.ProcessorTOTFieldDetails);
                MrtDocumentProcessors.Add(ProcessorTOTFieldDetails);
            }
            else if (Doc_TOTFieldDetails != null)
            {
                ProcessorTOTFieldDetails = new TOTFieldDetailsDocumentProcessor(Doc_TOTFieldDetails, null);
                MrtDocumentProcessors.Add(ProcessorTOTFieldDetails);
            }

            if (parentConfig.ProcessorRecordTypeDesc != null)
            {
                ProcessorRecordTypeDesc = Doc_RecordTypeDesc == null ? parentConfig.ProcessorRecordTypeDesc : new RecordTypeDescDocumentProcessor(Doc_RecordTypeDesc, parentConfig.ProcessorRecordTypeDesc);
                MrtDocumentProcessors.Add(ProcessorRecordTypeDesc);
            }
            else if (Doc_RecordTypeDesc != null)
            {
                ProcessorRecordTypeDesc = new RecordTypeDescDocumentProcessor(Doc_RecordTypeDesc, null);
                MrtDocumentProcessors.Add(ProcessorRecordTypeDesc);
            }

            if (parentConfig.ProcessorKnownErrors != null)
            {
                ProcessorKnownErrors = Doc_KnownErrors == null ? parentConfig.ProcessorKnownErrors : new KnownErrorsDocumentProcessor(Doc_KnownErrors, parentConfig.ProcessorKnownErrors);
                MrtDocumentProcessors.Add(ProcessorKnownErrors);
            }
            else if (Doc_KnownErrors != null)
            {
                ProcessorKnownErrors = new KnownErrorsDocumentProcessor(Doc_KnownErrors, null);
                MrtDocumentProcessors.Add(ProcessorKnownErrors);
            }

            if (parentConfig.ProcessorXmlFieldDefFixes != null)
            {
                ProcessorXmlFieldDefFixes = Doc_XmlFieldDefFixes == null ? parentConfig.ProcessorXmlFieldDefFixes : new FieldDefFixesDocumentProcessor(Doc_XmlFieldDefFixes, parentConfig.ProcessorXmlFieldDefFixes);
                MrtDocumentProcessors.Add(ProcessorXmlFieldDefFixes);
            }
            else if (Doc_XmlFieldDefFixes != null)
            {
                ProcessorXmlFieldDefFixes = new FieldDefFixesDocumentProcessor(Doc_XmlFieldDefFixes, null);
                MrtDocumentProcessors.Add(ProcessorXmlFieldDefFixes);
            }

            if (parentConfig.ProcessorTraditionalFieldDefFixes != null)
            {
                ProcessorTraditionalFieldDefFixes = Doc_TraditionalFieldDefFixes == null ? parentConfig.ProcessorTraditionalFieldDefFixes : new FieldDefFixesDocumentProcessor(Doc_TraditionalFieldDefFixes, parentConfig.ProcessorTraditionalFieldDefFixes);
                MrtDocumentProcessors.Add(ProcessorTraditionalFieldDefFixes);
            }
            else if (Doc_TraditionalFieldDefFixes != null)
            {
                ProcessorTraditionalFieldDefFixes = new FieldDefFixesDocumentProcessor(Doc_TraditionalFieldDefFixes, null);
                MrtDocumentProcessors.Add(ProcessorTraditionalFieldDefFixes);
            }

            // The schema directory is inherited only when this configuration resolved none of its
            // own. A configured but invalid directory leaves SchemaDirPath unset, so the parent's
            // is used.
            if (string.IsNullOrEmpty(SchemaDirPath)) { if (!string.IsNullOrEmpty(parentConfig.SchemaDirPath)) { SchemaDirPath = parentConfig.SchemaDirPath; } }
        }

        /// <summary>
        /// Method tells serves the cue for this <see cref="MrtConfig"/> to initialize the processors for the appropriate documents since the assumption is this is to be the base configuration.
        /// </summary>
        public void SetAsBaseConfig()
        {
            if (Doc_FieldDefinitions != null)
            {
                ProcessorFieldDefinitions = new FieldDefinitionsDocumentProcessor(Doc_FieldDefinitions, null);
                ErrorReporter.AddKnownExceptions(ProcessorFieldDefinitions.ErrorList);
                MrtDocumentProcessors.Add(ProcessorFieldDefinitions);
            }

            if (Doc_LookupCodes != null)
            {
                ProcessorLookupCodes = new LookupCodesDocumentProcessor(Doc_LookupCodes, null);
                ErrorReporter.AddKnownExceptions(ProcessorLookupCodes.ErrorList);
                MrtDocumentProcessors.Add(ProcessorLookupCodes);
            }

            if (Doc_TOTRecords != null)
            {
                ProcessorTOTRecords = new TOTRecordsDocumentProcessor(Doc_TOTRecords, null);
                MrtDocumentProcessors.Add(ProcessorTOTRecords);
            }

            if (Doc_TOTFields != null)
            {
                ProcessorTOTFields = new TOTFieldsDocumentProcessor(Doc_TOTFields, null);
                MrtDocumentProcessors.Add(ProcessorTOTFields);
            }

            if (Doc_TOTFieldDetails != null)
            {
                ProcessorTOTFieldDetails = new TOTFieldDetailsDocumentProcessor(Doc_TOTFieldDetails, null);
                MrtDocumentProcessors.Add(ProcessorTOTFieldDetails);
            }

            if (Doc_RecordTypeDesc != null)
            {
                ProcessorRecordTypeDesc = new RecordTypeDescDocumentProcessor(Doc_RecordTypeDesc, null);
                MrtDocumentProcessors.Add(ProcessorRecordTypeDesc);
            }

            if (Doc_KnownErrors != null)
            {
                ProcessorKnownErrors = new KnownErrorsDocumentProcessor(Doc_KnownErrors, null);
                MrtDocumentProcessors.Add(ProcessorKnownErrors);
            }

            if (Doc_XmlFieldDefFixes != null)
            {
                ProcessorXmlFieldDefFixes = new FieldDefFixesDocumentProcessor(Doc_XmlFieldDefFixes, null);
                MrtDocumentProcessors.Add(ProcessorXmlFieldDefFixes);
            }

            if (Doc_TraditionalFieldDefFixes != null)
            {
                ProcessorTraditionalFieldDefFixes = new FieldDefFixesDocumentProcessor(Doc_TraditionalFieldDefFixes, null);
                MrtDocumentProcessors.Add(ProcessorTraditionalFieldDefFixes);
            }
        }

        /// <summary>
        /// Method parses the information stored in this <see cref="MrtConfig"/>'s document namespace information and stores that information into a <see cref="NSMapProcessor"/>.
        /// </summary>
        public void SetNameSpaceMap()
        {
            // Config is read without a null check. The constructor already depends on a non-null
            // config.
            if (Config.Ele_NSMap == null) { return; } // a namespace map is optional

            ProcessorNsMap = new NSMapProcessor(Config.Ele_NSMap);
        }

        /*********************************************************************
         * PROTECTED METHODS
         *********************************************************************/

        /// <summary>
        /// Method uses a <see cref="ConfigPathTypeElement_Abs"/> object and obtains the path contained within and verifies whether that path is valid.
        /// </summary>
        /// <param name="pathTypeEle">The XML element that contains the path data.</param>
        /// <param name="path">The outcome of getting the path from the <see cref="ConfigPathTypeElement_Abs"/> object.  If an absolute path is specified, the path returned will be the one which is specified in the element.  If a relative path is specified, the path return will ba the absolute representation of the path in relation to the location of the configuration file.</param>
        /// <param name="filePathOnly">Indicates whether the path specified is a file (<c>true</c>) as opposed to a directory (<c>false</c>).</param>
        /// <param name="category">The exception type category at which to classify any exceptions if encountered.</param>
        /// <returns><c>true</c> if the path is valid and <c>false</c> if the path is invalid.</returns>
        protected bool GetValidPath(ConfigPathTypeElement_Abs pathTypeEle, out string path, bool filePathOnly = true, MrtException_Abs.eCategory category = MrtException_Abs.eCategory.Error)
        {
            // The out path is set before the try, so on failure the caller still gets the raw or
            // combined value, never an unassigned one.
            path = pathTypeEle.Value;
            bool valid = true;
            try
            {
                bool isPathRooted = Path.IsPathRooted(pathTypeEle.Value);
                // A missing Absolute attribute means the path is relative to the configuration
                // file's directory.
                if (pathTypeEle.Att_Absolute == null || !pathTypeEle.Att_Absolute.ValueBoolean)
                {
                    // A rooted value not marked absolute is reported, but processing carries on
                    // and the value is still combined with the configuration directory.
                    if (isPathRooted) { ErrorReporter.AddKnownException(new ElementDoesNotSpecifyAbsoluteOrRelativeException(pathTypeEle, category)); }
                    // A relative value is joined to ConfigurationFileDirectoryPath and made
                    // absolute, so "tables/fd.xml" under the directory "C:\cfg" resolves inside
                    // "C:\cfg\tables".
                    path = Path.GetFullPath(FileIO.CombinePaths(ConfigurationFileDirectoryPath, pathTypeEle.Value));
                }
                else
                {
                    // A value marked absolute that is not rooted is reported and then used
                    // unchanged.
                    if (!isPathRooted) { ErrorReporter.AddKnownException(new ElementDoesNotSpecifyAbsoluteOrRelativeException(pathTypeEle, category)); }
                }

                // These throws send an invalid file or directory into the same catch as path API
                // exceptions, so every failure is reported one way.
                if (filePathOnly && !FileIO.IsValidFilePath(path, null)) { throw new Exception(); }
                if (!filePathOnly && !FileIO.IsValidDirectoryPath(path)) { throw new Exception(); }
            }
            catch (Exception)
            {
                // The exception type follows the element kind, file, directory or generic, and the
                // category given by the caller is kept.
                if(pathTypeEle is ConfigFileTypeElement_Abs) { ErrorReporter.AddKnownException(new FilePathIsInvalidException(pathTypeEle as ConfigFileTypeElement_Abs, ConfigurationFileDirectoryPath, category)); }
                else if (pathTypeEle is ConfigDirTypeElement_Abs) { ErrorReporter.AddKnownException(new DirectoryPathIsInvalidException(pathTypeEle as ConfigDirTypeElement_Abs, ConfigurationFileDirectoryPath, category)); }
                else { ErrorReporter.AddKnownException(new PathIsInvalidException(pathTypeEle, ConfigurationFileDirectoryPath, category)); }
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Method derives documents paths from the data in the configurations document and parses it.  Since this is a vary flexible data structure, these names and likewise the documents they represent are not guaranteed.
        /// </summary>
        protected void ParseDocuments()
        {
            string path;

            #region GetDocumentPaths

            // derive document paths
            if(Config.Ele_FieldDefinition != null)
            {
                if(GetValidPath(Config.Ele_FieldDefinition, out path))
                {
                    try
                    {
                        Doc_FieldDefinitions = new FieldDefinitionsDocument(path, true);
                        // A document's error log is registered before it is added to
                        // MrtDocumentList. A document that throws while being constructed is in
                        // neither.
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_FieldDefinitions.ErrorLogger);
                        MrtDocumentList.Add(Doc_FieldDefinitions);
                    }
                    catch(MrtException_Abs ex)
                    {
                        // The failure is wrapped with the configuration element that named the
                        // file, so the report points back to that entry.
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_FieldDefinition, ex));
                    }
                }
            }

            if(Config.Ele_LookupCodes != null)
            {
                if (GetValidPath(Config.Ele_LookupCodes, out path))
                {
                    try
                    {
                        Doc_LookupCodes = new LookupCodesDocument(path, true);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_LookupCodes.ErrorLogger);
                        MrtDocumentList.Add(Doc_LookupCodes);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_LookupCodes, ex));
                    }
                }
            }

            if (Config.Ele_TOTRecords != null)
            {
                if (GetValidPath(Config.Ele_TOTRecords, out path))
                {
                    try
                    {
                        Doc_TOTRecords = new TOTRecordsDocument(path, true);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_TOTRecords.ErrorLogger);
                        MrtDocumentList.Add(Doc_TOTRecords);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_TOTRecords, ex));
                    }
                }
            }

            if (Config.Ele_TOTFields != null)
            {
                if (GetValidPath(Config.Ele_TOTFields, out path))
                {
                    try
                    {
                        Doc_TOTFields = new TOTFieldsDocument(path, true);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_TOTFields.ErrorLogger);
                        MrtDocumentList.Add(Doc_TOTFields);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_TOTFields, ex));
                    }
                }
            }

            if (Config.Ele_TOTFieldDetails != null)
            {
                if (GetValidPath(Config.Ele_TOTFieldDetails, out path))
                {
                    try
                    {
                        Doc_TOTFieldDetails = new TOTFieldDetailsDocument(path, true);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_TOTFieldDetails.ErrorLogger);
                        MrtDocumentList.Add(Doc_TOTFieldDetails);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_TOTFieldDetails, ex));
                    }
                }
            }

            if (Config.Ele_RecordTypeDesc != null)
            {
                if (GetValidPath(Config.Ele_RecordTypeDesc, out path))
                {
                    try
                    {
                        Doc_RecordTypeDesc = new RecordTypeDescDocument(path, true);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_RecordTypeDesc.ErrorLogger);
                        MrtDocumentList.Add(Doc_RecordTypeDesc);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_RecordTypeDesc, ex));
                    }
                }
            }

            if (Config.Ele_AllXml != null)
            {
                if (GetValidPath(Config.Ele_AllXml, out path))
                {
                    try
                    {
                        Doc_AllXml = new AllXmlDocument(path, true, "melmelin", "http://biometrics.pelsalio.dormezo/standard/2011");
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_AllXml.ErrorLogger);
                        MrtDocumentList.Add(Doc_AllXml);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_AllXml, ex));
                    }
                }
            }

            if (Config.Ele_KnownErrors != null)
            {
                if (GetValidPath(Config.Ele_KnownErrors, out path))
                {
                    try
                    {
                        Doc_KnownErrors = new KnownErrorsDocument(path, true);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_KnownErrors.ErrorLogger);
                        MrtDocumentList.Add(Doc_KnownErrors);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_KnownErrors, ex));
                    }
                }
            }

            if (Config.Ele_SchemaDir != null)
            {
                if (GetValidPath(Config.Ele_SchemaDir, out path, false))
                {
                    // SchemaDirPath is kept even if the schema check below fails, so children will
                    // not inherit a different directory over an invalid one.
                    SchemaDirPath = path;
                    try
                    {
                        // The validator is built against a tiny sample document only so that
                        // schema loading problems surface now as InvalidSchemaException. The
                        // validator object itself is not used.
                        Xml_Validator documentTest = new Xml_Validator(SchemaDirPath, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><test>value</test>", true, false);
                    }
                    catch(InvalidSchemaException e)
                    {
                        ErrorReporter.AddKnownException(new InvalidSchemaMrtException(this, e));
                    }

                }
            }

            if(Config.Ele_XmlFieldDefFixes != null)
            {
                if (GetValidPath(Config.Ele_XmlFieldDefFixes, out path))
                {
                    try
                    {
                        Doc_XmlFieldDefFixes = new FieldDefFixesDocument(path, true);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_XmlFieldDefFixes.ErrorLogger);
                        MrtDocumentList.Add(Doc_XmlFieldDefFixes);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_XmlFieldDefFixes, ex));
                    }
                }
            }

            if(Config.Ele_TraditionalFieldDefFixes != null)
            {
                if (GetValidPath(Config.Ele_TraditionalFieldDefFixes, out path))
                {
                    try
                    {
                        Doc_TraditionalFieldDefFixes= new FieldDefFixesDocument(path, true);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_TraditionalFieldDefFixes.ErrorLogger);
                        MrtDocumentList.Add(Doc_TraditionalFieldDefFixes);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_TraditionalFieldDefFixes, ex));
                    }
                }
            }

            if(Config.Ele_XmlToTraditional != null)
            {
                if (GetValidPath(Config.Ele_XmlToTraditional, out path))
                {
                    try
                    {
                        // Unlike the other documents, the two conversion map documents take only a
                        // path, and no processor is ever built for them in this class.
                        Doc_XmlToTraditional = new XmlToTraditionalDocument(path);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_XmlToTraditional.ErrorLogger);
                        MrtDocumentList.Add(Doc_XmlToTraditional);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_XmlToTraditional, ex));
                    }
                }
            }

            if(Config.Ele_TraditionalToXml != null)
            {
                if (GetValidPath(Config.Ele_TraditionalToXml, out path))
                {
                    try
                    {
                        Doc_TraditionalToXml = new TraditionalToXmlDocument(path);
                        ErrorReporter.AddMrtDocumentErrorLog(Doc_TraditionalToXml.ErrorLogger);
                        MrtDocumentList.Add(Doc_TraditionalToXml);
                    }
                    catch (MrtException_Abs ex)
                    {
                        ErrorReporter.AddKnownException(new ElementListsInvalidDocumentException(Config.Ele_TraditionalToXml, ex));
                    }
                }
            }
            
            #endregion
        }
    }
}
