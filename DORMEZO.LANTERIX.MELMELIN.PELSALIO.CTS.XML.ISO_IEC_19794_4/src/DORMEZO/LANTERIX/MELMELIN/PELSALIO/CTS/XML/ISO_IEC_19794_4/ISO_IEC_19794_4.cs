/*
 * Reads an XML finger image record, checks it against its schema and runs checks on its content.
 * Process resets the object, builds a schema validator and a searcher for the given paths, then
 * calls Parse and then Test, and both of those stop early when CanProcess fails. Parse finds the
 * root element and hands each child to Refine, with ElementRefiners mapping element names to the
 * typed wrappers. Test records well-formedness and schema results, lets each parsed element test
 * itself, and then compares the declared number of distinct positions with the positions actually
 * found. Every outcome is added to the shared Results list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using LanterixAssertT = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.AssertTest;
using Version = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.Version;
using NumberOfDistinctPositions = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.NumberOfDistinctPositions;
using RepresentationList = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4
{
    public class ISO_IEC_19794_4 : RootElement, IXmlDataFormat
    {
        /// <summary>
        /// Joined to the directory passed to Process with Path.Combine, so an xsdPath of "schemas"
        /// gives "schemas/19794-4.xsd" on a system that uses "/" as its path separator.
        /// </summary>
        public static readonly string SchemaFileName = "19794-4.xsd";
        public static Xml_Information Info = new Xml_Information("FingerImage", Xml_Namespace.FingerImageRecord);

        public ISO_IEC_19794_4()
        {
            Results = new List<Result>();
            this.MandatoryElements = new List<Xml_Information>()
            {
                Version.Version.Info,
                NumberOfDistinctPositions.Info,
                RepresentationList.RepresentationList.Info,
            };
        }

        public override string Title => "ISO/IEC 19794-4:2011 XML Encoding";

        public void Process(string xsdPath, string xmlPath)
        {
            // Runs before the new paths and helpers are assigned, so anything it clears belongs to
            // the previous run, not to this file.
            Reset();

            var schemaPath = Path.Combine(xsdPath, SchemaFileName);

            xmlFilePath = xmlPath;
            xsdFilePath = schemaPath;
            _xmlValidator = new Xml_Validator(schemaPath, xmlPath, false);
            _xmlSearcher = new Xml_Searcher(xmlPath, false, true, false);

            // Parse must come before Test, because Test reads RootNode and Elements, which Parse
            // fills.
            Parse();
            Test();
        }

        public override void Test()
        {
            if (!CanProcess()) return;

            // These two results are recorded even when no root element was found; only the
            // per-element tests and the count check depend on RootNode.
            Results.Add(IsWellFormed());
            Results.Add(_xmlValidator.Validate());

            if (RootNode == null) return;

            foreach (var element in Elements)
            {
                element.Test();
            }

            // The count check runs after each element's own tests, because it compares values from
            // two different children of the root.
            TestNumberOfDistinctPositions();
        }

        private void TestNumberOfDistinctPositions()
        {
            var numberOfDistinctPositions = GetElementByType<NumberOfDistinctPositions>();

            // A missing count element gives a Critical result and ends the check, so no comparison
            // result is added.
            if (numberOfDistinctPositions == null)
            {
                Results.Add(
                    new Result(
                            eLevel.L2,
                            "Proposed Test Number X8 - NumberOfDistinctPositions vs. Count of Distinct Positions Across all Representations",
                            eResult.Critical,
                            "Missing NumberOfDistinctPositions Element."
                        )
                    ); 

                return;
            }

            int expectedCount;
            var success = int.TryParse(numberOfDistinctPositions.Value, out expectedCount);

            if (!success) return;

            var representationList = GetElementByType<RepresentationList.RepresentationList>();

            if (representationList == null) return;

            List<string> positions = new List<string>();
            // Takes the Position child of each Representation; a representation without one is
            // skipped, so it adds nothing to the distinct count.
            foreach (var value in representationList.Elements.Select(representation => representation.GetElementByType<RepresentationList.Representation.Elements.Position>()))
            {
                if (value == null) continue;

                positions.Add(value.Value);
            }

            // Positions are compared as strings, so "1", "1", "2" give 2, while "01" and "1" count
            // as two different positions.
            var actualCount = positions.Distinct().Count();

            Results.Add(
                LanterixAssertT.Equal(
                    eLevel.L2,
                    "Proposed Test Number X8 - NumberOfDistinctPositions vs. Count of Distinct Positions Across all Representations",
                    expectedCount,
                    actualCount
                )
            );
        }

        [XmlIgnore]
        public string Name => Title;

        /// <summary>
        /// Keys are element names. Each factory wraps a child XElement in its typed element, and
        /// only the RepresentationList constructor also receives the prefix.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners { get; } = new()
        {
            { Version.Version.Info.Name, (child, prefix) => new Elements.Version.Version(child) },
            { NumberOfDistinctPositions.Info.Name, (child, prefix) => new NumberOfDistinctPositions(child) },
            { RepresentationList.RepresentationList.Info.Name, (child, prefix) => new RepresentationList.RepresentationList(child, prefix) }
        };

        protected override void Parse()
        {
            if (!CanProcess()) return;

            // The root is matched by name together with the namespace prefix and URI from Info. A
            // null result leads to the Critical parse-level result below and stops parsing.
            RootNode = _xmlSearcher.GetFirstElement(Info.Name, Info.XmlNamespace.Prefix, Info.XmlNamespace.Uri);

            if (RootNode == null)
            {
                Results.Add(
                    new Result(
                            eLevel.Parse,
                            "Does Root Element Exist?",
                            eResult.Critical,
                            "The Root Element Cannot Be Found"
                        )
                    );

                return;
            }

            // The prefix must be worked out before Refine, since every child name is matched with
            // it. Unknown children are kept with their node so they appear in printed results.
            DeterminePrefix(RootNode);
            Namespace = _specifiedNamespace;

            foreach (var child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        #region Interface Implementations

        /// <summary>
        /// These explicit interface members forward to RootElement, so callers that use
        /// IXmlDataFormat get the base class behaviour unchanged.
        /// </summary>
        List<Element> IXmlDataFormat.GetAllElements() => base.GetAllElements();

        string IXmlDataFormat.GetTestSummary() => base.GetTestSummary();

        Task<string> IXmlDataFormat.GetTestSummaryAsync(CancellationToken cancellationToken) => base.GetTestSummaryAsync(cancellationToken);

        Report IXmlDataFormat.MakeReport(string fileUnderTestPath, string logFilePath) => base.MakeReport(fileUnderTestPath, logFilePath);

        Task<string> IXmlDataFormat.ToStringAsync(IProgress<int>? progress, CancellationToken cancellationToken) => base.ToStringAsync(progress, cancellationToken);

        #endregion
    }
}
