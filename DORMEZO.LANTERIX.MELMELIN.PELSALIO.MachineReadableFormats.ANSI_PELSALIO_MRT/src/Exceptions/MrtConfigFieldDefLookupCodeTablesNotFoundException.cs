using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    /// <summary>
    /// Exception for the case where there is no corresponding LookupCode document for the LookupCode elements listed in the FieldDefinition document referenced in the selected Config.
    /// </summary>
    [Serializable]
    public class MrtConfigFieldDefLookupCodeTablesNotFoundException : MrtException_Abs
    {
        private MrtConfig config;
        private ConfigurationsDocument configurations;

        /// <summary>
        /// The constructor with no AdditionalData for this specific exception takes a Config as all other arguments will inevitably be drawn from its ToType fields.
        /// </summary>
        /// <param name="configurations">The Configurations which contains the Config in which the exception was encountered.</param>
        /// <param name="config">The Config.</param>
        /// <param name="lookupCodesNotFound">The List of CodeTypes not founce.</param>
        public MrtConfigFieldDefLookupCodeTablesNotFoundException(ConfigurationsDocument configurations, MrtConfig config, List<Tuple<string, FieldDef>> lookupCodesNotFound)
            : base(BuildMessage(config, lookupCodesNotFound), eCategory.Error)
        {
            // Both constructors store the Config and Configurations after the base call, since
            // BuildMessage runs first and only needs the Config.
            Config = config;
            Configurations = configurations;
        }

        /// <summary>
        /// The constructor with no AdditionalData for this specific exception takes a Config as all other arguments will inevitably be drawn from its ToType fields.
        /// </summary>
        /// <param name="configurations">The Configurations which contains the Config in which the exception was encountered.</param>
        /// <param name="config">The Config.</param>
        /// <param name="lookupCodesNotFound">The List of CodeTypes not founce.</param>
        /// <param name="innerException">An inner exception that led to this one.</param>
        public MrtConfigFieldDefLookupCodeTablesNotFoundException(ConfigurationsDocument configurations, MrtConfig config, List<Tuple<string, FieldDef>> lookupCodesNotFound, MrtException_Abs innerException)
            : base(BuildMessage(config, lookupCodesNotFound), innerException)
        {
            Config = config;
            Configurations = configurations;
        }

        /// <summary>
        /// Override to return back to the parent MrtDocument entities with which this error is associated.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // Only the Configurations document is reported as the associated entity, not the
                // Config, so a null Configurations gives a list holding one null.
                return new List<IMrtEntity>
                    {
                        Configurations
                    };
            }
        }

        /// <summary>
        /// MrtConfig associated with this MrtException.
        /// </summary>
        public MrtConfig Config
        {
            get { return config; }
            protected set { config = value; }
        }

        /// <summary>
        /// Configurations with which this Config is associated.
        /// </summary>
        public ConfigurationsDocument Configurations
        {
            get { return configurations; }
            protected set { configurations = value; }
        }

        /// <summary>
        /// Builds a message based on the supplied parameters.
        /// </summary>
        /// <param name="config">The Config in which the missing Code Tables were encountered.</param>
        /// <param name="lookupCodesNotFound">The Code Tables not found, each with the Field Definition listing it.</param>
        /// <returns>Message</returns>
        public static string BuildMessage(MrtConfig config, List<Tuple<string, FieldDef>> lookupCodesNotFound)
        {
            // A null Config still yields a message, named as "unspecified Config"; the list itself
            // must be non-null, and each tuple's FieldDef must carry an Ele_FieldID, or the query
            // throws.
            string configName = config == null ? "unspecified Config" : config.GetName(true, "Config with name");
            // Entries are sorted by field ID before formatting, so the same set of missing tables
            // always reads in the same order whatever order the caller collected them in.
            return string.Format("For {0}, the following Code Tables were listed in the Field Definitions documents, but not defined in the LookupCodes documents: {1}",
                configName, (from e in (from nf in lookupCodesNotFound orderby nf.Item2.Ele_FieldID.Value select nf) select string.Format("{0} in {1}", e.Item1, e.Item2.Ele_FieldID.Value)).ToList().GetCsvFromList(true));
        }
    }
}
