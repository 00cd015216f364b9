/*
 * Binds a traditional transaction conformance test to an MRT configuration. The constructor reads
 * the transaction file as bytes and wraps them in a TraditionalTransactionMrt built with the
 * stored config and the testing options. By default it then parses that transaction at once. When
 * printing file information, the MRT configuration document and its name are written ahead of the
 * base class's file details. The parameterless constructor is for XML serialization and leaves
 * Config unset.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Cts
{
    /// <summary>A <see cref="ICts" /> with machine readable ANSI PELSALIO File Format Definitions capabilities.</summary>
    [XmlInclude(typeof(ResultMrt))]
    public class TraditionalCtsMrt : TraditionalCts
    {
        /// <summary>Custom Machine Readable Format Definitions for producing tests.</summary>
        [XmlIgnore]
        protected MrtConfig Config;

        /// <summary>Used For XML Serialization</summary>
        public TraditionalCtsMrt()
        {
        }


        /// <summary>Preferred constructor.</summary>
        /// <param name="config"></param>
        /// <param name="transactionFilePath"></param>
        /// <param name="parse">When false, the <see cref="ITransaction" /> will not Parse the <param name="transactionFilePath" />.</param>
        /// <param name="testingOptions"></param>
        public TraditionalCtsMrt(MrtConfig config, string transactionFilePath, bool parse = true, ConformanceTestingOptions testingOptions = null)
        {
            // Caller options replace the inherited defaults only when supplied. This must happen
            // before the transaction is built, because TestingOptions is passed into it.
            if (testingOptions != null)
                TestingOptions = testingOptions;

            // Kept for the transaction built below and for PrintFileInfo, which reads it again
            // later.
            Config = config;

            FileUnderTestPath = transactionFilePath;
            // If no file exists at the path (File.Exists is also false for a null path), a
            // zero-length array is used instead. The transaction is then still created, just from
            // no bytes.
            byte[] fileBytes = (File.Exists(transactionFilePath)) ? FileIO.Read(transactionFilePath) : new byte[0];

            TransactionUnderTest = new TraditionalTransactionMrt(Config, fileBytes, TestingOptions);

            // With parse false, the transaction is left unparsed and the caller must call Parse
            // itself.
            if (parse)
                TransactionUnderTest.Parse();
        }

        /// <summary>
        /// Prints information specific to the <see cref="ICts.FileSource" /> type.
        /// </summary>
        /// <returns></returns>
        protected override void PrintFileInfo(StringBuilder sb)
        {
            // The MRT details are written first, so they come before the base class's file
            // information in the report.
            sb.AppendLine("MRT Configurations Document:");
            sb.AppendLine($"{StringMarkup.SmallTab}{Config.Config.DocumentSource(false)}");
            sb.AppendLine("MRT Configuration Name:");
            sb.AppendLine($"{StringMarkup.SmallTab}{Config.GetName()}");

            base.PrintFileInfo(sb);
        }
    }
}
