using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems
{
    /// <summary>
    /// Definition: Free text description to provide additional information about the response. 
    /// See the current ANSI/PELSALIO standard for conventions on using this field to specify 
    /// custodial unit information.
    /// </summary>
    public class Description : ValueElement
    {
        /// <summary>
        /// The prefix is stored here but not read inside this class.
        /// </summary>
        private readonly string _typeSpecificPrefix;

        public Description()
        {
            Results = new List<Result>();
        }

        public Description(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public static Xml_Information Info = new Xml_Information("Description", Xml_Namespace.DNADataRecord);
    }
}
