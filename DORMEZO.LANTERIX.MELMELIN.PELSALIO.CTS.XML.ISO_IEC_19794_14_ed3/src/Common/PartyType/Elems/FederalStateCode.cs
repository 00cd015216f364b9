/*
 * Holds the FederalStateCode value under a party record. PartyType maps that element name to this
 * class, and its Test adds no rule beyond the base ValueElement checks.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems
{
    public class FederalStateCode: ValueElement
    {
        public FederalStateCode()
        {
            // Results starts empty so each instance keeps its own findings; the XElement
            // constructor chains here first, then stores the node.
            base.Results = new List<Result>();
        }

        public FederalStateCode(XElement root) : this()
        {
            base.RootNode = root;
        }

        public override void Test()
        {
            base.Test();
        }

        public static Xml_Information Info = new Xml_Information("FederalStateCode",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
