/*
 * Wraps a Request's free-text Description child as a value element with no checks of its own.
 * Request.Refine recognises it by the name in Info, and Request.Test reads its Value when the
 * category is Other.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType.Elems
{
    /// <summary>
    /// Definition: Free text description to provide additional information about the response.
    /// </summary>
    public class Description : ValueElement
    {
        public Description()
        {
            Results = new List<Result>();
        }

        public Description(XElement root) : this()
        {
            RootNode = root;
        }

        public static Xml_Information Info = new Xml_Information("Description", Xml_Namespace.DNADataRecord);
    }
}
