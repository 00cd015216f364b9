/*
 * Reports record types named in a configuration's TOTRecords documents that have no entry in its
 * record type description documents. The message is computed from the config and the missing
 * record type numbers, and those numbers are not kept afterwards. The config and the
 * configurations document are stored, and MrtEntities returns the configurations document alone.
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
    public class MrtConfigTOTRecordsRecordTypesNotFoundException : MrtException_Abs
    {
        public MrtConfigTOTRecordsRecordTypesNotFoundException(ConfigurationsDocument configurations, MrtConfig config,
            List<uint> recordTypesNotFound) : base (
            MrtConfigTOTRecordsRecordTypesNotFoundException.BuildMessage(config, recordTypesNotFound),
            eCategory.Error)
        {
            this.Config = config;
            this.Configurations = configurations;
        }

        /// <summary>
        /// This overload forwards innerException to the base in place of an explicit category, so
        /// the chained cause travels with the exception.
        /// </summary>
        public MrtConfigTOTRecordsRecordTypesNotFoundException(ConfigurationsDocument configurations, MrtConfig config,
            List<uint> recordTypesNotFound, MrtException_Abs innerException) : base(
            MrtConfigTOTRecordsRecordTypesNotFoundException.BuildMessage(config, recordTypesNotFound), innerException)
        {
            this.Config = config;
            this.Configurations = configurations;
        }

        /// <summary>
        /// A fresh list is created on every read, and it contains whatever configurations document
        /// was passed in, including null.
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

        /// <summary>
        /// The record type numbers reach GetCsvFromList in the order the caller supplied; unlike
        /// the TOTField messages, no sorting happens here.
        /// </summary>
        public static string BuildMessage(MrtConfig config, List<uint> recordTypesNotFound)
        {
            string configName = config == null ? "unspecified Config" : config.GetName(true, "Config with name");

            return string.Format("For {0}, the following record types were found in the TOTRecords documents, but not in the " +
                "RecordTypeDesc documents: {1}", configName, CsvFormat.GetCsvFromList(recordTypesNotFound, true));
        }
    }
}
