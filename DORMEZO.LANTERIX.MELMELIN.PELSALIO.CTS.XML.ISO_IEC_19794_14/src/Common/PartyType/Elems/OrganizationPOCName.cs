/*
 * Wraps the optional OrganizationPOCName child of PartyType as a value element; the constructor
 * only stores the node, and Test runs just the inherited checks.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems
{
    public class OrganizationPOCName : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("OrganizationPOCName", Xml_Namespace.DNADataRecord);

        public OrganizationPOCName()
        {
            // The XElement constructor chains here, so Results exists before the node is stored.
            Results = new List<Result>();
        }

        public OrganizationPOCName(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
        }


    }

}
