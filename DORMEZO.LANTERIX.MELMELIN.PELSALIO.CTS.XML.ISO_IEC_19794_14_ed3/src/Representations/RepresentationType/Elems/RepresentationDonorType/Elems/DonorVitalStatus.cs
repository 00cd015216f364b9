/*
 * Checks the DonorVitalStatus value. After the base test, Test appends one result saying whether
 * the node's text is one of two accepted states.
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
    public class DonorVitalStatus : ValueElement
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("DonorVitalStatus", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public DonorVitalStatus()
        {
            Results = new List<Result>();
        }

        public DonorVitalStatus(XElement root, string typeSpecificPrefix) : this()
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
            // Only "Alive" and "Dead" are in the list. A value such as "Unknown" is passed to
            // MemberOf as a value outside it.
            string[] allowedMembers = {"Alive", "Dead"};
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedMembers);
        }
    }
}
