/*
 * Wraps the OrganizationCode child that the DnaProfileIdBlockType parent recognises; the XElement
 * constructor only stores the node, Test adds nothing to the inherited checks, and the parent's
 * R-106 rule reads its Value.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.DnaProfileIdBlockType.Elems
{
    public class OrganizationCode : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("OrganizationCode", Xml_Namespace.DNADataRecord);

        public OrganizationCode()
        {
            // The XElement constructor chains here, so Results is ready before the node is stored.
            Results = new List<Result>();
        }

        public OrganizationCode(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();

        }


    }

}
