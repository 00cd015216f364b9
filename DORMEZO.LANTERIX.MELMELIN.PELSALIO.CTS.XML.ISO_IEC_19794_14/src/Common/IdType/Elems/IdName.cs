/*
 * Wraps the IdName child of an IdType element as a value element; IdType creates it on a name
 * match, the constructor only stores the node, and Test runs just the inherited checks.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.IdType.Elems
{
    public class IdName : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("IdName", Xml_Namespace.DNADataRecord);

        public IdName()
        {
            // The XElement constructor chains here, so Results exists before the node is stored.
            Results = new List<Result>();
        }

        public IdName(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();

        }

    }

}
