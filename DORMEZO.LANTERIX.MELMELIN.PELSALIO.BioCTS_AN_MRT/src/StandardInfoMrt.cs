/*
 * Supplies the standard metadata behind IStandardInfo: both names are read from the MrtConfig
 * given to the constructor, while the description is a fixed string.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT
{
    public class StandardInfoMrt : IStandardInfo
    {
        private readonly MrtConfig _configuration;

        public StandardInfoMrt(MrtConfig config)
        {
            _configuration = config;
        }

        /// <summary>
        /// Differs from StandardTitle only in the second argument it passes to GetName: a text
        /// here, null there.
        /// </summary>
        public string StandardDocumentName => _configuration.GetName(true, "Base Standard for");

        public string StandardTitle => _configuration.GetName(true, null);

        public string Description => @"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information";

    }
}
