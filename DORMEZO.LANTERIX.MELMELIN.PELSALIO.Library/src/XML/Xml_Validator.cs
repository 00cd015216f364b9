using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML
{
    /// <summary>
    /// Checks an XML document (a file, or text when xmlIsString is set) against an XML schema.
    /// The schema is a file, every .xsd in a folder, schema text (xsdIsString) or an embedded
    /// resource; it is loaded at construction, and a schema that cannot be loaded throws
    /// InvalidSchemaException.
    /// </summary>
    public class Xml_Validator
    {
        public enum Validity
        {
            NOT_VALIDATED,
            VALID,
            INVALID,
            NOT_WELL_FORMED
        }

        private readonly string _xml;
        private readonly bool _xmlIsString;
        private readonly XmlSchemaSet _schemas = new XmlSchemaSet();
        private readonly List<string> _errors = new List<string>();
        private readonly List<string> _warnings = new List<string>();

        public Xml_Validator(string xsdPath, string xml, bool xmlIsString = false, bool xsdIsString = false)
        {
            Xsd_Path = xsdIsString ? null : xsdPath;
            _xml = xml;
            _xmlIsString = xmlIsString;

            LoadSchemas(() =>
            {
                if (xsdIsString)
                {
                    using (var reader = XmlReader.Create(new StringReader(xsdPath)))
                    {
                        _schemas.Add(null, reader);
                    }
                }
                else if (Directory.Exists(xsdPath))
                {
                    foreach (var file in Directory.GetFiles(xsdPath, "*.xsd"))
                    {
                        _schemas.Add(null, file);
                    }
                }
                else
                {
                    _schemas.Add(null, xsdPath);
                }
            });
        }

        public Xml_Validator(string schemaResourceName, string xml, XmlEmbeddedResourceResolver resolver, bool xmlIsString = false)
        {
            Xsd_Path = schemaResourceName;
            _xml = xml;
            _xmlIsString = xmlIsString;
            _schemas.XmlResolver = resolver;

            LoadSchemas(() =>
            {
                using (var stream = resolver.GetResourceStream(schemaResourceName))
                {
                    if (stream == null)
                    {
                        throw new FileNotFoundException("Embedded schema not found.", schemaResourceName);
                    }
                    _schemas.Add(XmlSchema.Read(stream, null));
                }
            });
        }

        public string Xsd_Path { get; }

        public Validity State { get; private set; } = Validity.NOT_VALIDATED;

        /// <summary>
        /// Schema errors (and the parse error of a document that is not well-formed) of the last
        /// validation, each with its line and position.
        /// </summary>
        public List<string> Errors => new List<string>(_errors);

        /// <summary>
        /// Validates the document and reports it as one result: Ok when valid, Error listing the
        /// schema errors, Critical when the document cannot be read as XML.
        /// </summary>
        public Result Validate(string testName = "XML Schema Validation")
        {
            _errors.Clear();
            _warnings.Clear();

            var settings = new XmlReaderSettings
            {
                ValidationType = ValidationType.Schema,
                Schemas = _schemas,
                DtdProcessing = DtdProcessing.Ignore,
                ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings
            };
            settings.ValidationEventHandler += (sender, e) =>
            {
                var text = $"Line {e.Exception.LineNumber}, Position {e.Exception.LinePosition}: {e.Message}";
                (e.Severity == XmlSeverityType.Error ? _errors : _warnings).Add(text);
            };

            try
            {
                using (var reader = CreateReader(settings))
                {
                    while (reader.Read())
                    {
                    }
                }
                State = _errors.Count == 0 ? Validity.VALID : Validity.INVALID;
            }
            catch (XmlException e)
            {
                _errors.Add($"Line {e.LineNumber}, Position {e.LinePosition}: {e.Message}");
                State = Validity.NOT_WELL_FORMED;
            }

            switch (State)
            {
                case Validity.VALID:
                    return new Result(eLevel.Parse, testName, eResult.Ok, "The XML document is valid against the XML schema.");
                case Validity.INVALID:
                    return new Result(eLevel.Parse, testName, eResult.Error,
                        "The XML document is not valid against the XML schema: " + string.Join(" ", _errors));
                default:
                    return new Result(eLevel.Parse, testName, eResult.Critical,
                        "The XML document is not well-formed: " + string.Join(" ", _errors));
            }
        }

        /// <summary>
        /// True when the document reads as XML (no schema involved).
        /// </summary>
        public bool IsWellFormed()
        {
            try
            {
                using (var reader = CreateReader(new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    while (reader.Read())
                    {
                    }
                }
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// The state of the last validation and its errors, one per line; warnings too with
        /// includeWarnings.
        /// </summary>
        public string ValidationReport(bool includeWarnings)
        {
            var sb = new StringBuilder();
            sb.AppendLine($"Schema: {Xsd_Path}");
            sb.AppendLine($"Validation State: {State}");
            _errors.ForEach(e => sb.AppendLine("Error: " + e));
            if (includeWarnings)
            {
                _warnings.ForEach(w => sb.AppendLine("Warning: " + w));
            }
            return sb.ToString();
        }

        private XmlReader CreateReader(XmlReaderSettings settings)
        {
            return _xmlIsString ? XmlReader.Create(new StringReader(_xml), settings) : XmlReader.Create(_xml, settings);
        }

        private void LoadSchemas(Action load)
        {
            try
            {
                load();
                _schemas.Compile();
            }
            catch (Exception e) when (e is XmlSchemaException || e is XmlException || e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                throw new InvalidSchemaException(e.Message, Xsd_Path);
            }
        }
    }
}
