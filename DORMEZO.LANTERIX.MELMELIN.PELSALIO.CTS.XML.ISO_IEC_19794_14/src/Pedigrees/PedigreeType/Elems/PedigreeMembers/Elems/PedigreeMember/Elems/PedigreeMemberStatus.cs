/*
 * Represents the PedigreeMemberStatus child of a PedigreeMember and reuses the allowed-value check
 * of PedigreeMemberStatusType. Its constructors set RootNode themselves instead of passing the
 * node to the base constructor. Test adds nothing beyond the base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberStatusType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems
{
    public class PedigreeMemberStatus : PedigreeMemberStatusType.PedigreeMemberStatusType
    {
        private readonly string _typeSpecificPrefix;

        public PedigreeMemberStatus() => Results = new();

        /// <summary>
        /// Chains to this() and, through it, to the base parameterless constructor. The RootNode
        /// set here is what the inherited value check reads.
        /// </summary>
        public PedigreeMemberStatus(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
        }

        public static new Xml_Information Info = new("PedigreeMemberStatus", Xml_Namespace.DNADataRecord);
    }
}
