/*
 * Checks the RepresentationDonorIndicator value. After the base test, Test appends one result
 * saying whether the node's text is one of two accepted words.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems
{
    public class RepresentationDonorIndicator : ValueElement
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("RepresentationDonorIndicator", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public RepresentationDonorIndicator()
        {
            Results = new List<Result>();
        }

        public RepresentationDonorIndicator(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Added after base.Test, one result per call, and Results is not cleared here.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Only "Known" and "Unknown" are listed. This is also the one child that
            // RepresentationDonor names as mandatory.
            string[] allowedMembers = {"Known", "Unknown"};
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedMembers);
        }
    }
}
