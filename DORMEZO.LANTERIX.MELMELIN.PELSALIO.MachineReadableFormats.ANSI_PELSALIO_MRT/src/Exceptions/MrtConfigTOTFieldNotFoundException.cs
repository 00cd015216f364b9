/*
 * Reports TOTField entries listed in a configuration's TOTField documents that have no matching
 * definition in its field definition documents. Both constructors build the message from the
 * config and the unmatched TOTFields. They then keep the config and the configurations document,
 * and the configurations document is the single entity that MrtEntities returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class MrtConfigTOTFieldNotFoundException : MrtException_Abs
    {
        public MrtConfigTOTFieldNotFoundException(ConfigurationsDocument configurations, MrtConfig config,
            List<TOTField> totFieldsNotFound) : base (MrtConfigTOTFieldNotFoundException.BuildMessage(config, totFieldsNotFound),
            eCategory.Error)
        {
            this.Config = config;
            this.Configurations = configurations;
        }

        public MrtConfigTOTFieldNotFoundException(ConfigurationsDocument configurations, MrtConfig config,
            List<TOTField> totFieldsNotFound, MrtException_Abs innerException) : base(
            MrtConfigTOTFieldNotFoundException.BuildMessage(config, totFieldsNotFound), innerException)
        {
            this.Config = config;
            this.Configurations = configurations;
        }

        /// <summary>
        /// A new list is built on each read, so changes to it do not reach the exception.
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

        public static string BuildMessage(MrtConfig config, List<TOTField> totFieldsNotFound)
        {
            // A null config is described as 'unspecified Config' instead of being dereferenced.
            string configName = config == null ? "unspecified Config" : config.GetName(true, "Config with name");

            // Fields are listed by label only, without a TOT value, and are ordered by record
            // type, then field number, then mnemonic. For example, two entries that share record
            // type 3 appear in ascending field number order. There is no empty-list branch here,
            // so an empty list still yields the full sentence, completed with whatever
            // GetCsvFromList returns for no items.
            return string.Format("For {0}, the following TOTFields were listed in the TOTField documents, but not defined in the " +
                "FieldDefinitions documents: {1}", configName, CsvFormat.GetCsvFromList(totFieldsNotFound.OrderBy(tf => tf.Id.RecordType).
                ThenBy(tf => tf.Id.FieldNumber).ThenBy(tf => tf.Id.Mnemonic).Select(totFld => totFld.Id.Label).ToList(), true));
        }
    }
}
