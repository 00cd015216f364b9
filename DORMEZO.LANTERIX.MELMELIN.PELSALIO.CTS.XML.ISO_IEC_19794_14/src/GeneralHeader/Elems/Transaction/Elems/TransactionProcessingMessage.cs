using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction.Elems
{
    /// <summary>
    /// If provided, a human-readable message that provides additional information on the result of processing a request
    /// </summary>
    public class TransactionProcessingMessage : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("TransactionProcessingMessage",
            Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public TransactionProcessingMessage()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public TransactionProcessingMessage(XElement root)
            : this()
        {
            RootNode = root;
        }

        /// <inheritdoc />
        public override void Test()
        {
            // No value rule applies here, so any text, including empty text, adds no result of its
            // own beyond the base checks.
            base.Test();
        }
    }
}
