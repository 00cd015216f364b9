/*
 * Models DNA STR statistics in a response as a container that wraps each known child in a typed
 * element and requires six of them. Building from an XElement fills the result and mandatory
 * lists, stores the root and the type-specific prefix, then parses; every factory hands that
 * prefix to the child it creates. Test adds nothing beyond the base container checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Elems.DNASTRStatsType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Elems.DNASTRStatsType
{
    public class DNASTRStats: ContainerElement
    {
        public DNASTRStats()
        {
            base.Results = new List<Result>();
            // HypothesisDescription and DNAStatsSummaryValuePopGroup are mapped in ElementRefiners
            // but not listed here, so they are accepted without being required.
            base.MandatoryElements = new List<Xml_Information>
            {
                DNAStatisticsCategory.Info,
                DNASTRCategory.Info,
                DNAPopulationDatabaseSource.Info,
                FormulaeDescription.Info,
                DNAStatsSummaryValue.Info,
                DNAStatsSummaryValueCategory.Info
            };
        }

        public DNASTRStats(XElement root, string typeSpecificPrefix) : this()
        {
            base.RootNode = root;
            base.Namespace = typeSpecificPrefix;
            // Parsing comes last, once RootNode, Namespace and both lists are assigned.
            Parse();
        }

        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // Eight name-to-factory entries, rebuilt on each get; unlike PartyType, every
                // lambda forwards the prefix argument to the child's constructor.
                return new Dictionary<string, Func<XElement, string, Element>> {
                    //Mandatory
                    {DNAStatisticsCategory.Info.Name, (child, prefix) => new DNAStatisticsCategory(child, prefix)},
                    {DNASTRCategory.Info.Name, (child, prefix) => new DNASTRCategory(child, prefix)},
                    {DNAPopulationDatabaseSource.Info.Name, (child, prefix) => new DNAPopulationDatabaseSource(child, prefix)},
                    {HypothesisDescription.Info.Name, (child, prefix) => new HypothesisDescription(child, prefix)},
                    {FormulaeDescription.Info.Name, (child, prefix) => new FormulaeDescription(child, prefix)},
                    {DNAStatsSummaryValue.Info.Name, (child, prefix) => new DNAStatsSummaryValue(child, prefix)},
                    {DNAStatsSummaryValueCategory.Info.Name, (child, prefix) => new DNAStatsSummaryValueCategory(child, prefix)},
                    {DNAStatsSummaryValuePopGroup.Info.Name, (child, prefix) => new DNAStatsSummaryValuePopGroup(child, prefix)}
                };
            }
        }

        public override void Test()
        {
            base.Test();
        }

        public static Xml_Information Info = new Xml_Information("DNASTRStats", Xml_Namespace.DNADataRecord_ed3);
    }
}
