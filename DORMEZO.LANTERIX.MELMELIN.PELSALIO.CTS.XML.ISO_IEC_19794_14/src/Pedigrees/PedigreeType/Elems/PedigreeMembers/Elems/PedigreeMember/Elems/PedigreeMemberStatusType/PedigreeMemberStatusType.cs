/*
 * Checks a pedigree member status value. Test runs the base ValueElement checks and then appends
 * one result that compares the node's text with the allowed values Known, Unknown and Target.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberStatusType
{
    public class PedigreeMemberStatusType : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public PedigreeMemberStatusType(){ Results = new(); }

        public PedigreeMemberStatusType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <summary>
        /// Base checks run first, so their results come before the allowed-value result in Results.
        /// Each call appends one more result.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            string[] allowedTypes = { "Known", "Unknown", "Target" };
            // RootNode must be set before Test is called, since its text is the value being
            // checked.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", this.RootNode.Value, allowedTypes);
        }

        public static new Xml_Information Info = new("PedigreeMemberStatusType", Xml_Namespace.DNADataRecord);
    }
}
