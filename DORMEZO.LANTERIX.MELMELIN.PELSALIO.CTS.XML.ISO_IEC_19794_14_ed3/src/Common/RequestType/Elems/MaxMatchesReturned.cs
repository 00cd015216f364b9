/*
 * Wraps a request's MaxMatchesReturned value, which Request maps by element name. Test only defers
 * to the base ValueElement checks, so no range or number rule is applied here.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.RequestType.Elems
{
    public class MaxMatchesReturned: ValueElement
    {
        public MaxMatchesReturned()
        {
            base.Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor for an empty Results list, then keeps the node.
        /// </summary>
        public MaxMatchesReturned(XElement root) : this()
        {
            base.RootNode = root;
        }

        public override void Test()
        {
            base.Test();
        }

        public static Xml_Information Info = new Xml_Information("MaxMatchesReturned",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
