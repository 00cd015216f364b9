using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract
{
    /// <summary>
    /// This base class contains the functionality needed to process an ANSI/PELSALIO
    /// Type-2 file using XML Schemas that has MRT records.
    /// </summary>
    [Serializable]
    public abstract class MrtDocumentXml_Abs : MrtDocument_Abs
    {
        //--------------------------------------------------------------------------------
        // Abstract Properties
        //--------------------------------------------------------------------------------
        /// <summary>
        /// This abstract property should be overridden in subclasses to return
        /// the local name of the MRT XML element that is the root element
        /// of this document.
        /// </summary>
        public abstract string CollectionElementName { get; }
        /// <summary>
        /// This abstract property should be overridden in subclasses to return
        /// the local name of the schema file that includes the .xsd extension.  This file
        /// must be built into this assembly as a resource.
        /// </summary>
        public abstract string GetSchemaResourceLocalName { get; }
        public abstract string RootElementName { get; }

        //--------------------------------------------------------------------------------
        // Public Properties
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Local namespace prefix of the MRT XML element instances in this document.
        /// </summary>
        public string Prefix { get; protected set; }
        /// <summary>
        /// This property should not be overwritten by subclasses.  It is set in this
        /// base class in the Initialize method and is assumed to be the single XML
        /// element that encompasses all other MRT elements in the XML document given
        /// to this class in the constructor.
        /// </summary>
        public MrtElement_Abs RootElement { get; protected set; }
        public override string ExpectedName { get { return RootElementName; } }
        /// <summary>
        /// Searcher for XML Elements and Attributes; instance created in Setup method
        /// after the constructor receives an XML file and performs basic validation.
        /// </summary>
        public Xml_Searcher Searcher { get; protected set; }
        /// <summary>
        /// Instance of Schema Validator used in Validate method.  Built from the
        /// schemaPath input if the constructor receives one; otherwise, from the
        /// schema resource named by the subclass.
        /// </summary>
        public Xml_Validator Validator { get; protected set; }
        /// <summary>
        /// Local XML namespace for MRT records in the XML file.
        /// </summary>
        public string Xmlns { get; protected set; }
        /// <summary>
        /// Returns the schema resource local name provided by the subclass.
        /// </summary>
        /// <returns>
        /// Returns the resource local name string if available otherwise returns null. 
        /// If null, subclass must provide a constructor that accepts the schema path.
        /// </returns>
        protected string SchemaResourceName { get { return GetSchemaResourceLocalName; } }

        //--------------------------------------------------------------------------------
        // Constructors
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Subclasses that validate against a schema built in as a resource
        /// should call this constructor.
        /// </summary>
        protected MrtDocumentXml_Abs(String documentPath,
            bool saveLineNumbers = true,
            bool saveBaseUri = true,
            string prefix = null,
            string xmlns = null) :
        base(documentPath)
        {
            // A null resource name leaves Validator null. Validate then passes every document, and
            // WellFormed does its own load instead.
            Validator = SchemaResourceName == null
                ? null
                : new Xml_Validator(SchemaResourceName, documentPath, SchemaResources.XmlResourceResolver, false);
            Prefix = prefix;
            Xmlns = xmlns;
            // Runs in the base constructor chain, so subclass overrides of RootElementName and
            // RefineRootElement are called before subclass constructors have run.
            Setup(saveLineNumbers, saveBaseUri);
        }

        /// <summary>
        /// Subclasses that validate against a schema file path
        /// should call this constructor.
        /// </summary>
        protected MrtDocumentXml_Abs(String documentPath,
            String schemaPath,
            bool saveLineNumbers = true,
            bool saveBaseUri = true,
            string prefix = null,
            string xmlns = null) :
        base(documentPath)
        {
            // This path always builds a validator, so schema validation and the validator's
            // well-formedness check both always apply.
            Validator = new Xml_Validator(schemaPath, documentPath, false);
            Prefix = prefix;
            Xmlns = xmlns;
            Setup(saveLineNumbers, saveBaseUri);
        }

        //--------------------------------------------------------------------------------
        // Public Methods
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Convenient method to append generic content to a StringBuilder instance.
        /// </summary>
        /// <param name="sb">StringBuilder instance wih content from RootElement.ReportStats appended to.</param>
        public virtual void ReportStats(StringBuilder sb)
        {
            if (RootElement == null)
            {
                // The root can be missing when Setup stopped early or refinement failed, so a
                // message is written instead of statistics.
                sb.Append(string.Format("The root {0} element was not found.", RootElementName));
                return;
            }
            RootElement.ReportStats(sb, CollectionElementName);
        }
        //--------------------------------------------------------------------------------
        // Protected Methods
        //--------------------------------------------------------------------------------
        protected void Initialize(string prefix = null, string xmlns = null)
        {
            // The namespace-qualified search is used only when both Prefix and Xmlns are
            // non-empty; if either is missing, the search uses the local name alone.
            var collection = (!String.IsNullOrEmpty(Prefix) && !String.IsNullOrEmpty(Xmlns))
                ? Searcher.GetAllElements(RootElementName, Prefix, Xmlns, null)
                : Searcher.GetAllElements(RootElementName, null);

            // More than one root is only logged and processing continues with the first one found,
            // but no root at all always throws.
            if (collection.Count > 1)
                ErrorLogger.AddKnownException(new XmlDocumentContainsDuplicateRootElementException(this));
            else if (collection.Count < 1)
                throw new XmlDocumentMissingRootElementException(this);

            try
            {
                MrtElement_Abs refinedRootEle;
                // RootElement stays null if refinement returns false or throws an MRT exception.
                // Other exception types are not caught.
                if (RefineRootElement(collection[0], out refinedRootEle))
                    RootElement = refinedRootEle;
            }
            catch (MrtException_Abs e)
            {
                ErrorLogger.AddKnownException(e);
            }

            // Copies errors the root element logged while it was built into the document reporter,
            // so both levels are reported together.
            if (RootElement != null)
                RootElement.ExceptionList.ForEach(e => ErrorLogger.AddKnownException(e));
        }

        protected abstract bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle);
        protected void Setup(bool saveLineNumbers, bool saveBaseUri)
        {
            // A schema failure is only logged and its result is ignored, so processing goes on for
            // documents that are well-formed but invalid.
            Validate();
            // WellFormed throws rather than returning false, so this early return is never taken
            // and a malformed file stops construction.
            if (!WellFormed()) return;

            // The searcher is built only after the well-formedness check, so it never loads a file
            // that failed to parse.
            Searcher = new Xml_Searcher(DocumentPath, false, saveLineNumbers, saveBaseUri);
            Initialize();
        }
        /// <summary>
        /// Validates the XML-formatted MRT file provided to this class's constructor,
        /// using the provided schema source.
        /// </summary>
        /// <returns>Indicates whether or not the document schema is valid.</returns>
        protected bool Validate()
        {
            if (Validator == null) { return true; }
            Validator.Validate("Schema Validation");
            if (Validator.State != Xml_Validator.Validity.VALID)
            {
                ErrorLogger.AddKnownException(new SchemaValidationException(this));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Determines if the MRT file is formatted properly as an XML file.
        /// </summary>
        /// <returns>True if well-formed.</returns>
        protected bool WellFormed()
        {
            if (Validator == null)
            {
                try
                {
                    // DTDs are ignored and no resolver is set, so the check makes no external
                    // fetches and does not process entity declarations.
                    var settings = new XmlReaderSettings
                    {
                        DtdProcessing = DtdProcessing.Ignore,
                        XmlResolver = null
                    };
                    using (var reader = XmlReader.Create(DocumentPath, settings))
                    {
                        XDocument.Load(reader);
                    }
                }
                catch (Exception)
                {
                    // Every load failure, including I/O errors, is reported as not well-formed.
                    throw new XmlDocumentNotWellFormedException(this);
                }
            }
            else if (!Validator.IsWellFormed())
                throw new XmlDocumentNotWellFormedException(this);
            return true;
        }
    }
}
