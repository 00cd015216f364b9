/*
 * Checks the RepresentationSource value. After the base test, Test appends one result saying
 * whether the node's text is one of six accepted source kinds.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    public class RepresentationSource : ValueElement
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("RepresentationSource", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public RepresentationSource()
        {
            Results = new List<Result>();
        }

        public RepresentationSource(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Adds one result per Test call, after the base results. Test does not clear Results.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // The six accepted source kinds. A value such as "Mixed" alone is not in the list, so
            // it is passed to MemberOf as a value outside it.
            string[] allowedMembers =
            {
                "Composite",
                "Person",
                "MixedEvidence",
                "SingleSourceEvidence",
                "MixedOrSingleSourceEvidence",
                "DeconvolutedFromMixedEvidence"
            };
            // Reads RootNode directly, so RootNode must be set. Of the two constructors, only the
            // two-argument one sets it.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedMembers);
        }
    }
}
