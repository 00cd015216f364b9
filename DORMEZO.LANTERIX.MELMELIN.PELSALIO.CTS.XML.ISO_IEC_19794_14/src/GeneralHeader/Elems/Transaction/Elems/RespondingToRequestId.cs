using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction.Elems
{
    /// <summary>
    /// The value is the TransactionId in the request that caused this response message.
    /// </summary>
    public class RespondingToRequestId : NonEmptyStringType
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public new static Xml_Information Info = new Xml_Information("RespondingToRequestId", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public RespondingToRequestId()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public RespondingToRequestId(XElement root)
            : this()
        {
            RootNode = root;
        }

        /// <inheritdoc />
        public override void Test()
        {
            // Only the inherited checks run, including the length check of at least 1 from
            // NonEmptyStringType.
            base.Test();
        }
    }
}
