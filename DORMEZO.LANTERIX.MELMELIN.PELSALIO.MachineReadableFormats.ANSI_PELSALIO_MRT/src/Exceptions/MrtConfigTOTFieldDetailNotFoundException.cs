/*
 * Reports a mismatch between TOTField and TOTFieldDetail entries in a configuration, where a
 * detail entry is allowed exactly when a TOTField with Exc set to 'Y' exists for it. Both
 * constructors turn the two unmatched lists into one message and keep only the config and the
 * configurations document. BuildMessage places a fixed statement of the rule first and then
 * appends an optional sentence for each non-empty list. One exception can therefore describe
 * either side of the mismatch, or both.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class MrtConfigTOTFieldDetailNotFoundException : MrtException_Abs
    {

        public MrtConfigTOTFieldDetailNotFoundException(ConfigurationsDocument configurations, MrtConfig config,
            List<TOTField> totFieldsNotFound, List<TOTFieldDetail> totFieldDetailNotFound) :
            base(MrtConfigTOTFieldDetailNotFoundException.BuildMessage(config, totFieldsNotFound, totFieldDetailNotFound),
            eCategory.Error)
        {
            this.Config = config;
            this.Configurations = configurations;
        }

        public MrtConfigTOTFieldDetailNotFoundException(ConfigurationsDocument configurations, MrtConfig config,
            List<TOTField> totFieldsNotFound, List<TOTFieldDetail> totFieldDetailNotFound,
            MrtException_Abs innerException) :
            base(MrtConfigTOTFieldDetailNotFoundException.BuildMessage(config, totFieldsNotFound, totFieldDetailNotFound),
            innerException)
        {
            this.Config = config;
            this.Configurations = configurations;
        }

        /// <summary>
        /// Only the configurations document is reported as the entity; Config is exposed separately
        /// through its own property.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get { return new List<IMrtEntity>() { this.Configurations }; }
        }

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

        public static string BuildMessage(MrtConfig config,
            System.Collections.Generic.List<TOTField> totFieldsNotFound, System.Collections.Generic.List<TOTFieldDetail> totFieldDetailNotFound)
        {
            // A null config is described as 'unspecified Config' instead of being dereferenced.
            string configName = config == null ? "unspecified Config" : config.GetName(true, "Config with name");

            // Each optional section starts with a space, ends with a period and stays empty when
            // its list has no items, so the leading sentence reads correctly alone or with one or
            // both sections appended. Both lists must be non-null, because Count() is called on
            // them directly and throws on null.
            string strTotFldNotFoundList = string.Empty;
            if (totFieldsNotFound.Count() != 0)
            {
                // Entries are sorted by record type, then field number, then mnemonic before being
                // joined. For example, an entry with record type 1 and field 9 is listed before
                // one with record type 2 and field 5. Each entry appears as its label followed by
                // '(TOT: value)'.
                strTotFldNotFoundList = string.Format(" The following TOTField entries with Exc set to 'Y' or 'true' did not have " +
                    "associated TOTFieldDetail entries: {0}.",
                    CsvFormat.GetCsvFromList(totFieldsNotFound.OrderBy(tf => tf.Id.RecordType).
                        ThenBy(tf => tf.Id.FieldNumber).ThenBy(tf => tf.Id.Mnemonic).
                        Select(totFld => string.Format("{0} (TOT: {1})", totFld.Id.Label, totFld.Ele_TOT.Value)).ToList(), true));
            }
            string strTotFldDetailNotFoundList = string.Empty;
            if (totFieldDetailNotFound.Count() != 0)
            {
                strTotFldDetailNotFoundList = string.Format(" The following TOTFieldDetail entries did not have associated TOTField " +
                    "entries with Exc set to 'Y' or 'true': {0}.",
                    CsvFormat.GetCsvFromList(totFieldDetailNotFound.OrderBy(fd => fd.Id.RecordType).
                        ThenBy(fd => fd.Id.FieldNumber).ThenBy(fd => fd.Id.Mnemonic).
                        Select(fldDet => string.Format("{0} (TOT: {1})", fldDet.Id.Label, fldDet.Ele_TOT.Value)).ToList(), true));
            }

            // The detail section is inserted before the field section, which is the reverse of the
            // parameter order.
            return string.Format("For {0}, a TOTFieldDetail entry may be included if and only if an associated TOTField " +
                "entry is included with Exc set to 'Y'.{1}{2}", configName, strTotFldDetailNotFoundList, strTotFldNotFoundList);
        }
    }
}
