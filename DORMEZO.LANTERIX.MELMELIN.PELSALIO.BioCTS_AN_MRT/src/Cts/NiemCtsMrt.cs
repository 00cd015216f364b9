using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Cts
{
    /// <summary>
    ///     The ClassUnderTest overridden with Machine Readable Format functionality.
    /// </summary>
    [XmlInclude(typeof (ResultMrt)), XmlInclude(typeof (NiemTransactionMrt))]
    public class NiemCtsMrt : NiemCts
    {
        /// <summary>
        /// Only the constructors taking an MrtConfig assign this. PrintFileInfo dereferences it, so
        /// it must be non-null before a report is printed.
        /// </summary>
        [XmlIgnore]
        readonly MrtConfig _config;

       #region XML Serialization Properties

        /// <summary>The XML namespace of the MRT Settable elements.  This is necessary due to overlaps with the Base class XML namespace.</summary>
        protected const string XmlSerializationNs = "https://biocts.example/biometrics/biometric-conformance-test-software-biocts/DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Cts.Xml";

        /// <summary>
        ///     Property to control the serialization of the <see cref="NiemCts.Results">Results property.</see>
        ///     This property is specific to the derived type for the XML Namespace.
        /// </summary>
        [XmlArray("Results", Namespace = XmlSerializationNs, Order = 4)]
        [XmlArrayItem("Result", Namespace = XmlSerializationNs)]
        public List<ResultMrt> ResultsMrt
        {
            get
            {
                // Only entries already converted to ResultMrt are serialized here. Plain results
                // in Results are dropped, which is why Test converts them after the base run.
                return (from r in Results
                        where r is ResultMrt
                        select r as ResultMrt).ToList();
            }
        }

        /// <summary>When false, <see cref="ResultsMrt" /> will not be serialized.</summary>
        [XmlIgnore]
        public bool ResultsSpecified = false;

        #endregion XML Serialization Properties

        /// <summary>
        ///     A an MRT aware Constructor
        /// </summary>
        public NiemCtsMrt()
        {
            // The parameterless constructor serves serialization. StandardInfo is read from the
            // transaction, so it must be assigned after TransactionUnderTest.
            TransactionUnderTest = new NiemTransactionMrt();
            StandardInfo = TransactionUnderTest.StandardUnderTest;
        }

        /// <summary>
        ///     A an MRT aware Constructor
        /// </summary>
        public NiemCtsMrt( MrtConfig c, string xsdPath, string xmlPath, ConformanceTestingOptions testingOptions = null ) : base( xsdPath, xmlPath )
        {
            // A null argument keeps the TestingOptions the base already holds. This must come
            // before the transaction is built, because the transaction receives TestingOptions.
            if ( testingOptions != null )
                TestingOptions = testingOptions;

            _config = c;

            TransactionUnderTest = new NiemTransactionMrt( _config, GetRoot(), TestingOptions );
            StandardInfo = TransactionUnderTest.StandardUnderTest;
        }

        /// <summary>
        ///     A an MRT aware Constructor
        /// </summary>
        public NiemCtsMrt(MrtConfig c, string xmlPath, ConformanceTestingOptions testingOptions = null)
        {
            _config = c;
            if (testingOptions != null)
                TestingOptions = testingOptions;

            // With no config the path is empty. Directory.Exists is false for it, so setup falls
            // back to the XML file alone.
            string s = c == null ? string.Empty : c.SchemaDirPath;

            if (Directory.Exists(s))
                Setup(s, xmlPath);
            else
                Setup(xmlPath);

            TransactionUnderTest = new NiemTransactionMrt(_config, GetRoot(), TestingOptions);
            StandardInfo = TransactionUnderTest.StandardUnderTest;
        }


        /// <summary>
        ///     Loads an xml file with potential schema reference, validates it using the schema if it's valid, than creates a transaction
        /// </summary>
        /// <returns>true, if an xml schema file is parsed.  Otherwise, false;</returns>
        public override bool ParseFileAsTransaction()
        {
            // On success the transaction is rebuilt from the freshly loaded root, replacing the
            // one made by the constructor. StandardInfo is refreshed to match, and the result
            // reflects the transaction's own parse.
            if (base.ParseFileAsTransaction())
            {
                TransactionUnderTest = new NiemTransactionMrt(_config, GetRoot(), TestingOptions);
                StandardInfo = TransactionUnderTest.StandardUnderTest;
                return TransactionUnderTest.Parse();
            }

            return false;
        }

        /// <summary>
        /// Method that will Test the ClassUnderTest based on the_Subclass implementation
        /// of <see cref="Testable.Test" />.<see cref="ConformanceTestingOptions" />
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Conversion runs after the base tests so that every result they added becomes a
            // ResultMrt and is included in ResultsMrt.
            ResultMrt.ConvertToMrtResults(Results);
        }

        /// <summary>
        /// Method that will Test the ClassUnderTest based on the_Subclass implementation
        /// of <see cref="Testable.Test" />.<see cref="ConformanceTestingOptions" />
        /// </summary>
        public override void Test(bool missingSchema)
        {
            // Same ordering as Test(): convert only after the base run has produced its results.
            base.Test( missingSchema );
            ResultMrt.ConvertToMrtResults(Results);
        }

        /// <summary>
        /// MRT wrapper for the ProcessFile() method.
        /// </summary>
        /// <returns></returns>
        public bool Process()
        {
            // The argument means "schema missing", so it is the inverse of
            // SchemaIsPresentAndValid.
            return ProcessFile(!SchemaIsPresentAndValid);
        }

        /// <summary>
        /// Prints information specific to the <see cref="ICtsMrt.FileSource" /> type.
        /// </summary>
        /// <returns></returns>
        protected override void PrintFileInfo(StringBuilder sb)
        {
            sb.AppendLine("MRT Configurations Document:");
            // Requires a non-null _config; an instance built with the parameterless constructor
            // has none.
            sb.AppendLine($"{StringMarkup.SmallTab}{_config.Config.DocumentSource(false)}");
            sb.AppendLine("MRT Configuration Name:");
            sb.AppendLine($"{StringMarkup.SmallTab}{_config.GetName()}");

            base.PrintFileInfo(sb);
        }
    }
}
