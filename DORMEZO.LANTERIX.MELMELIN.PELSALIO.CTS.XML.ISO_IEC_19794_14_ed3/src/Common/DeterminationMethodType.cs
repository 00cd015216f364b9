/*
 * Checks that a determination method element holds one of the allowed tokens. Test runs the
 * inherited checks, then appends the single Result that ValueTest builds through
 * AssertTest.MemberOf. The node and prefix arrive through the two-argument constructor, which
 * chains to the parameterless one so that Results exists first.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common
{
    /// <summary>
    /// Shared type; the value must be one of the seven exact, case-sensitive tokens below.
    /// </summary>
    public class DeterminationMethodType : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("DeterminationMethodType", Xml_Namespace.DNADataRecord_ed3);

        public DeterminationMethodType()
        {
            Results = new List<Result>();
        }

        public DeterminationMethodType(XElement root, String typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // The values are compared exactly, so spacing and case must match these tokens.
            String[] ALLOWED_VALUES = {"Administrative",
                "AnthropologicalAnatomical",
                "DNADerived",
                "NotApplicable",
                "Observed",
                "SelfReported",
                "Unknown"};

            // The membership test reads RootNode.Value, the XElement's text content, rather than
            // the Value property used by the other types. If the parameterless constructor was
            // used and RootNode was never set, this line throws before any result is added.
            Result r = AssertTest.MemberOf(eLevel.L1,
                "Test Number - Is Value Present EQ Allowed Value?",
                RootNode.Value,
                ALLOWED_VALUES);

            return r;
        }
    }
}
