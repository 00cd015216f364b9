/*
 * Checks that a gender element holds one of five fixed spellings. Test runs the base checks and
 * then appends the single result of a membership test that compares the node's raw text against
 * the allowed list.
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
    public class GenderType : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("GenderType", Xml_Namespace.DNADataRecord_ed3);
        protected String _typeSpecificPrefix = null;

        public GenderType()
        {
            Results = new List<Result>();
        }

        public GenderType(XElement root, String typeSpecificPrefix) : this()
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
            // The array is rebuilt on every call to ValueTest, and adding a permitted value means
            // adding it here.
            String[] ALLOWED_VALUES = {"Female",
                "Male",
                "NotApplicable",
                "Other",
                "Unknown"};

            // Reads RootNode.Value, which is the element's raw text, rather than the inherited
            // Value property.
            Result r = AssertTest.MemberOf(eLevel.L1,
                "Test Number - Is Value Present EQ Allowed Value?",
                RootNode.Value,
                ALLOWED_VALUES);

            return r;
        }
    }
}
