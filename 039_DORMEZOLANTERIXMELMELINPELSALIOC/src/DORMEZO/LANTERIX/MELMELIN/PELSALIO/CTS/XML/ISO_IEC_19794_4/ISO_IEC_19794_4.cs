using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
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
    /// <summary>
    /// Parses and tests one finger image record: schema validity, well-formedness, each child
    /// element, then the distinct-position cross-check.
    /// </summary>
    public class ISO_IEC_19794_4 : Element, IXmlDataFormat, ITestable
    {
        public static readonly string SchemaFileName = "19794-4.xsd";
        public static Xml_Information Info = new Xml_Information("FingerImage", Xml_Namespace.FingerImageRecord);

        private Xml_Searcher _xmlSearcher;
        private string _xmlSpecificPrefix;
        private Xml_Validator _xmlValidator;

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
            // Clears results, elements and helpers from any earlier run so a reused instance does
            // not mix files.
            Reset();

            var schemaPath = Path.Combine(xsdPath, SchemaFileName);

            _xmlValidator = new Xml_Validator(schemaPath, xmlPath);
            _xmlSearcher = new Xml_Searcher(xmlPath);

            Parse();
            Test();
        }

        public override void Test()
        {
            // Nothing is tested unless Process has created both the validator and the searcher.
            if (!CanProcess()) return;

            Results.Add(IsWellFormed());
            // Well-formedness and schema results are added even when the root element is missing.
            Results.Add(_xmlValidator.Validate());

            // Without a root there are no elements, and Parse has already recorded the fatal
            // result.
            if (RootNode == null) return;

            foreach (var element in Elements)
            {
                element.Test();
            }

            TestNumberOfDistinctPositions();
        }

        /// <summary>
        /// Compares the declared NumberOfDistinctPositions with the number of different Position
        /// values across all representations.
        /// </summary>
        private void TestNumberOfDistinctPositions()
        {
            var numberOfDistinctPositions = GetElementByType<NumberOfDistinctPositions>();

            if (numberOfDistinctPositions == null)
            {
                Results.Add(
                    new Result(
                            eLevel.Requirement,
                            "Proposed Test Number X8 - NumberOfDistinctPositions vs. Count of Distinct Positions Across all Representations",
                            eResult.FATAL_ERROR,
                            "Missing NumberOfDistinctPositions Element."
                        )
                    ); 

                return;
            }

            int expectedCount;
            var success = int.TryParse(numberOfDistinctPositions.Value, out expectedCount);

            // A value that is not an integer ends this check without adding a result.
            if (!success) return;

            var representationList = GetElementByType<RepresentationList.RepresentationList>();

            if (representationList == null) return;

            List<string> positions = new List<string>();
            foreach (var value in representationList.Elements.Select(representation => representation.GetElementByType<RepresentationList.Representation.Elements.Position>()))
            {
                // Representations with no Position are left out of the count instead of failing
                // the check.
                if (value == null) continue;

                positions.Add(value.Value);
            }

            // Positions compare as strings, so three representations with positions 1, 1 and 2
            // give a count of 2.
            var actualCount = positions.Distinct().Count();

            Results.Add(
                LanterixAssertT.Equal(
                    eLevel.Requirement,
                    "Proposed Test Number X8 - NumberOfDistinctPositions vs. Count of Distinct Positions Across all Representations",
                    expectedCount,
                    actualCount
                )
            );
        }

        [XmlIgnore]
        public string Name => Title;

        public Report MakeReport(string logFilePath)
        {
            var passes = 0;
            var notApplicables = 0;
            var warnings = 0;
            var errors = 0;
            var fatalErrors = 0;

            // With no root the counts stay zero, though the report still carries the overall
            // results.
            if (RootNode != null)
            {
                passes += TotalResults(eResult.PASS);
                notApplicables += TotalResults(eResult.NOT_APPLICABLE);
                warnings += TotalResults(eResult.WARNING);
                errors += TotalResults(eResult.ERROR);
                fatalErrors += TotalResults(eResult.FATAL_ERROR);
            }

            return new Report(logFilePath, OverallResults, passes, notApplicables, warnings, errors, fatalErrors);
        }

        private bool CanProcess()
        {
            return _xmlSearcher != null && _xmlValidator != null;
        }

        public void Reset()
        {
            Results.Clear();
            Elements.Clear();

            _xmlValidator = null;
            _xmlSearcher = null;
        }

        protected override void Parse()
        {
            if (!CanProcess()) return;

            // The root is found by local name, prefix and namespace URI, not just the first
            // element of the file.
            RootNode = _xmlSearcher.GetFirstElement(Info.Name, Info.XmlNamespace.Prefix, Info.XmlNamespace.Uri);

            if (RootNode == null)
            {
                Results.Add(
                    new Result(
                            eLevel.FatalError,
                            "Does Root Element Exist?",
                            eResult.FATAL_ERROR,
                            "The Root Element Cannot Be Found"
                        )
                    );

                return;
            }

            // The prefix must be worked out before Refine, since every child name is matched with
            // it.
            DeterminePrefix(RootNode);

            foreach (var child in RootNode.ChildNodes.Cast<XmlNode>().Where(child => child.Name != CommentId))
            {
                Refine(child);
            }
        }

        private void DeterminePrefix(XmlNode root)
        {
            // Reset first so a prefix from an earlier file never carries over to an unprefixed
            // one.
            _xmlSpecificPrefix = string.Empty;

            if (root.Prefix != string.Empty)
            {
                // The colon is kept with the prefix, so "fi" gives "fi:" and an unprefixed root
                // gives names with nothing added.
                _xmlSpecificPrefix = $"{root.Prefix}:";
            }
        }

        private void Refine(XmlNode child)
        {
            if (child.Name == CombinePrefixAndName(_xmlSpecificPrefix, Version.Version.Info.Name))
            {
                Elements.Add(new Elements.Version.Version(child));
            }
            else if (child.Name == CombinePrefixAndName(_xmlSpecificPrefix, NumberOfDistinctPositions.Info.Name))
            {
                Elements.Add(new NumberOfDistinctPositions(child));
            }
            else if (child.Name == CombinePrefixAndName(_xmlSpecificPrefix, RepresentationList.RepresentationList.Info.Name))
            {
                // The prefix is passed on because nested names are matched with the same prefix as
                // the root.
                Elements.Add(new RepresentationList.RepresentationList(child, _xmlSpecificPrefix));
            }
            else
            {
                // Unknown children are kept with their node so they appear in printed results.
                Elements.Add(new UndefinedElement(child));
            }
        }

        public static string CombinePrefixAndName(string prefix, string name)
        {
            return $"{prefix}{name}";
        }

        public override string ToString()
        {
            if (!CanProcess()) return string.Empty;

            var builder = new StringBuilder();

            builder.AppendLine(Title);
            builder.AppendLine();
            builder.AppendLine(StringMarkup.SectionBreak);
            builder.AppendLine($"Start of {DataFormatNodeName}");
            builder.AppendLine(StringMarkup.SectionBreak);
            builder.AppendLine();

            builder.AppendLine(Heirarchy);
            builder.AppendLine();
            builder.AppendLine(PrintResults());

            foreach (var element in Elements)
            {
                builder.AppendLine(element.ToString());
            }

            builder.AppendLine(StringMarkup.SectionBreak);
            builder.AppendLine($"End of {DataFormatNodeName}");
            builder.AppendLine(StringMarkup.SectionBreak);

            return builder.ToString();
        }

        private Result IsWellFormed()
        {
            // A file that is not well formed gives ERROR here even though the check is reported at
            // FatalError level.
            var result = _xmlValidator.IsWellFormed() ? eResult.PASS : eResult.ERROR;

            return new Result(
                eLevel.FatalError,
                "Is XML File Well Formed?",
                result,
                ""
            );
        }
    }
}
