/*
 * Carries the free-text Description of a request. It defines no rule of its own; Request's R-018
 * reads its Value to judge whether a RequestCategory of "Other" is explained.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.RequestType.Elems
{
    public class Description: ValueElement
    {
        public Description()
        {
            base.Results = new List<Result>();
        }

        public Description(XElement root) : this()
        {
            base.RootNode = root;
        }

        public static Xml_Information Info = new Xml_Information("Description",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
