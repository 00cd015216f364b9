using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction.Elems
{
    /// <summary>
    /// If the Communication Direction is Response, a code that identifies the success or failure of processing the request.
    /// </summary>
    public class TransactionProcessingStatus : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("TransactionProcessingStatus",
            Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public TransactionProcessingStatus()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public TransactionProcessingStatus(XElement root)
            : this()
        {
            RootNode = root;
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();

            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // The list is matched exactly, so "success" or "Failure" would fail.
            var allowedValues = new[] { "Success", "Fail" };
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value,
                allowedValues);
        }
    }
}
