using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction.Elems
{
    /// <summary>
    /// Unique id for this transaction.
    /// </summary>
    public class TransactionId : NonEmptyStringType
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public new static Xml_Information Info = new Xml_Information("TransactionId", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public TransactionId()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public TransactionId(XElement root)
            : this()
        {
            RootNode = root;
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();

            // This runs after the inherited length check, so an empty id can give two failure
            // results, one from each rule.
            R_331_Value_Not_Null_Or_Empty();
        }

        /// <summary>
        /// Quality Check R-090: the TransactionID value SHALL NOT be null or zero-length string and SHALL contain text.
        /// </summary>
        private void R_331_Value_Not_Null_Or_Empty()
        {
            // Value is tested here, while the base length check reads RootNode.Value, so each rule
            // can see the value in a different way.
            if (string.IsNullOrEmpty(Value))
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-090 - TransactionID cannot be null or zero-length string and must contain text", eResult.Error,
                        $"TransactionID was null or zero-length string."));
            else Results.Add(new Result(eLevel.L1, "Quality Check Plan R-090 - TransactionID cannot be null or zero-length string and must contain text", eResult.Ok, ""));
        }
    }
}
