using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction
{
    /// <summary>
    /// Container for elements that provide information to identify the type of request or response.
    /// </summary>
    public sealed class Transaction : ContainerElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Transaction", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public Transaction()
        {
            Results = new List<Result>();
            // Only the id and the direction are required in every record. The status, message and
            // request id are required only for responses, which the rules below check.
            MandatoryElements = new List<Xml_Information>
            { TransactionId.Info, CommunicationDirection.Info };
        }

        /// <inheritdoc />
        public Transaction(XElement root) : this()
        {
            RootNode = root;
            Parse();
        }

        /// <inheritdoc />
        protected override void Parse()
        {
            // Children are matched by their fully qualified name, so an element with the right
            // local name in another namespace falls through to UndefinedElement.
            foreach (var childNode in RootNode.Elements())
                if (childNode.FullyQualifiedName() == TransactionId.Info.FullyQualifiedElementName)
                    Elements.Add(new TransactionId(childNode));
                else if (childNode.FullyQualifiedName() == CommunicationDirection.Info.FullyQualifiedElementName)
                    Elements.Add(new CommunicationDirection(childNode));
                else if (childNode.FullyQualifiedName() == TransactionProcessingStatus.Info.FullyQualifiedElementName)
                    Elements.Add(new TransactionProcessingStatus(childNode));
                else if (childNode.FullyQualifiedName() == TransactionProcessingMessage.Info.FullyQualifiedElementName)
                    Elements.Add(new TransactionProcessingMessage(childNode));
                else if (childNode.FullyQualifiedName() == RespondingToRequestId.Info.FullyQualifiedElementName)
                    Elements.Add(new RespondingToRequestId(childNode));
                else Elements.Add(new UndefinedElement(childNode));
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();

            // These three rules each look up CommunicationDirection again and return without any
            // result when it is missing or is not a response, so a request record gets none of the
            // results.
            R5_TransactionProcessingStatus_Present();
            R6_TransactionProcessingMessage_Present();
            R7_RespondingToRequestId_Present();
        }

        /// <summary>
        /// Quality Check R-005: XML document SHALL include the TransactionProcessingStatus when the Communication Direction is Response.
        /// </summary>
        private void R5_TransactionProcessingStatus_Present()
        {
            var direction = GetElementByType<CommunicationDirection>();
            if (direction == null) return;
            // This comparison is ordinal and case-sensitive, so "response" counts as not a
            // response and the rule is skipped.
            if (!direction.Value.Equals("Response")) return;
            var element = GetElementByType<TransactionProcessingStatus>();
            // Only the presence of the element is checked. An empty TransactionProcessingStatus
            // still counts as present.
            if (element == null)
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-005 - TransactionProcessingStatus Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Error, $"CommunicationDirection value is Response, but TransactionProcessingStatus field missing."));
            else
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-005 - TransactionProcessingStatus Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// Quality Check R-006: XML document SHALL include the TransactionProcessingMessage when the Communication Direction is Response.
        /// </summary>
        private void R6_TransactionProcessingMessage_Present()
        {
            var direction = GetElementByType<CommunicationDirection>();
            if (direction == null) return;
            // This is the same exact-match test on "Response" as in R-005.
            if (!direction.Value.Equals("Response")) return;
            var element = GetElementByType<TransactionProcessingMessage>();
            if (element == null)
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-006 - TransactionProcessingMessage Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Error, $"CommunicationDirection value is Response, but TransactionProcessingMessage field missing."));
            else
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-006 - TransactionProcessingMessage Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// Quality Check R-007: XML document SHALL include the RespondingToRequestId when the Communication Direction is Response.
        /// </summary>
        private void R7_RespondingToRequestId_Present()
        {
            var direction = GetElementByType<CommunicationDirection>();
            if (direction == null) return;
            // This is the same exact-match test on "Response" as in R-005.
            if (!direction.Value.Equals("Response")) return;
            // Presence alone is checked here. The value is checked only by the non-empty rule in
            // the element's own test.
            var element = GetElementByType<RespondingToRequestId>();
            if (element == null)
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-007 - RespondingToRequestId Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Error, $"CommunicationDirection value is Response, but RespondingToRequestId field missing."));
            else
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-007 - RespondingToRequestId Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Ok, ""));
        }
    }
}
