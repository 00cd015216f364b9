/*
 * Reports record types that appear in a configuration's field definition documents but have no
 * record type description. Both constructors compute the message from the config and the missing
 * record type numbers, then store the config and the configurations document. The number list is
 * kept only inside the message text. MrtEntities points at the whole configurations document, not
 * at the individual config.
 */
using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class MrtConfigFieldDefRecordTypesNotFoundException : MrtException_Abs
    {
        /// <summary>
        /// The configurations argument plays no part in the message; only config and the record
        /// type list shape the text.
        /// </summary>
        public MrtConfigFieldDefRecordTypesNotFoundException(ConfigurationsDocument configurations, MrtConfig config,
            List<uint> recordTypesNotFound) : base (
            MrtConfigFieldDefRecordTypesNotFoundException.BuildMessage(config, recordTypesNotFound),
            eCategory.Error)
        {
            this.Config = config;
            this.Configurations = configurations;
        }

        public MrtConfigFieldDefRecordTypesNotFoundException(ConfigurationsDocument configurations, MrtConfig config,
            List<uint> recordTypesNotFound, MrtException_Abs innerException) : base(
            MrtConfigFieldDefRecordTypesNotFoundException.BuildMessage(config, recordTypesNotFound), innerException)
        {
            this.Config = config;
            this.Configurations = configurations;
        }

        /// <summary>
        /// A new list is returned on each read and holds only the configurations document, so a
        /// null configurations argument yields a list with one null entry.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        { get { return new List<IMrtEntity>() { this.Configurations }; } }

        private MrtConfig config;
        public MrtConfig Config
        {
            get { return this.config; }
            protected set { this.config = value; }
        }

        private ConfigurationsDocument configurations;
        public ConfigurationsDocument Configurations
        {
            get { return this.configurations; }
            protected set { this.configurations = value; }
        }

        public static string BuildMessage(MrtConfig config, List<uint> recordTypesNotFound)
        {
            // A null config still produces a readable message, for example 'For unspecified
            // Config, the following record types ...', because GetName is never called on it.
            string configName = config == null ? "unspecified Config" : config.GetName(true, "Config with name");

            return string.Format("For {0}, the following record types were found in the FieldDefintions documents, but not in the " +
                "RecordTypeDesc documents: {1}", configName, CsvFormat.GetCsvFromList(recordTypesNotFound, true));
        }
    }
}
