/*
 * Represents the request identifier that a transaction answers. Unlike the Common types, its
 * constructor takes only the XML node and sets no Namespace prefix. The parameterless constructor
 * creates Results before the node is stored.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Transaction.Elems
{
    /// <summary>
    /// Has no rules of its own; only the checks it inherits from NonEmptyStringType apply.
    /// </summary>
    public class RespondingToRequestId : NonEmptyStringType
    {
        /// <summary>
        /// Static metadata that ties the element name to the DNA data record namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("RespondingToRequestId", Xml_Namespace.DNADataRecord_ed3);
        
        public RespondingToRequestId()
        {
            Results = new List<Result>();
        }

        public RespondingToRequestId(XElement root) : this()
        {
            RootNode = root;
        }

        /// <summary>
        /// The override adds nothing beyond base.Test, so the element is judged exactly as
        /// NonEmptyStringType judges it.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
