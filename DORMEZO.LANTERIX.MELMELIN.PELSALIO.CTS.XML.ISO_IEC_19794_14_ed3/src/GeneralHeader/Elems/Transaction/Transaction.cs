using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Transaction.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Transaction
{
    /// <summary>
    /// Container for the transaction field. TransactionId and CommunicationDirection are mandatory;
    /// the other three children are checked only by the rules below.
    /// </summary>
    public sealed class Transaction : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("Transaction", Xml_Namespace.DNADataRecord_ed3);

        public Transaction()
        {
            Results = new List<Result>();

            MandatoryElements =
            [
                TransactionId.Info,
                CommunicationDirection.Info,
            ];
        }

        public Transaction(XElement root) : this()
        {
            RootNode = root;
            Parse();
        }

        /// <summary>
        /// This map is built again on every read, unlike Version, which builds its map once.
        /// </summary>
        public override Dictionary<String, Func<XElement, String, Element>> ElementRefiners => new()
        {
            {TransactionId.Info.Name, (child, prefix) => new TransactionId(child)},
            {CommunicationDirection.Info.Name, (child, prefix) => new CommunicationDirection(child)},
            {TransactionProcessingStatus.Info.Name, (child, prefix) => new TransactionProcessingStatus(child)},
            {TransactionProcessingMessage.Info.Name, (child, prefix) => new TransactionProcessingMessage(child)},
            {RespondingToRequestId.Info.Name, (child, prefix) => new RespondingToRequestId(child)},
        };

        /// <summary>
        /// Each of the three rules looks up CommunicationDirection on its own, so their order does
        /// not change the results.
        /// </summary>
        public override void Test()
        {
            base.Test();
                       
            R005_TransactionProcessingStatus_Present();
            R006_TransactionProcessingMessage_Present();
            R007_RespondingToRequestId_Present();
        }

        // R-005 TransactionProcessingStatus Shall Be Present if CommunicationDirection Value is Response
        private void R005_TransactionProcessingStatus_Present()
        {
            // A missing CommunicationDirection adds no result for R-005; its absence is reported
            // by the mandatory element check instead.
            CommunicationDirection transactionCommunicationDirection = GetElementByType<CommunicationDirection>();

            if (transactionCommunicationDirection == null) return;

            // The match is exact and case-sensitive, so "response" is treated as a request and no
            // result is recorded.
            if (transactionCommunicationDirection.Value.Equals("Response"))
            {
                if (GetElementByType<TransactionProcessingStatus>() == null)
                {
                    // The result level is SHOULD even though the rule text says "Shall".
                    Results.Add(new Result(eLevel.L2,
                        "Quality Check Plan R-005 - TransactionProcessingStatus Shall Be Present if CommunicationDirection Value is Response",
                        eResult.Error,
                        "CommunicationDirection value is Response, but TransactionProcessingStatus field missing.")
                    );
                    // The return keeps a failed rule from also adding an OK result.
                    return;
                }

                Results.Add(new Result(eLevel.L2,
                    "Quality Check Plan R-005 - TransactionProcessingStatus Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Ok,
                    "")
                );
            }
        }

        // R-006 TransactionProcessingMessage Shall Be Present if CommunicationDirection Value is Response
        private void R006_TransactionProcessingMessage_Present()
        {
            CommunicationDirection transactionCommunicationDirection = GetElementByType<CommunicationDirection>();

            if (transactionCommunicationDirection == null) return;

            // Only a Response value adds a result, either pass or fail; a Request value adds
            // nothing.
            if (transactionCommunicationDirection.Value.Equals("Response"))
            {
                if (GetElementByType<TransactionProcessingMessage>() == null)
                {
                    Results.Add(new Result(eLevel.L2,
                        "Quality Check Plan R-006 - TransactionProcessingMessage Shall Be Present if CommunicationDirection Value is Response",
                        eResult.Error,
                        "CommunicationDirection value is Response, but TransactionProcessingMessage field missing.")
                    );
                    return;
                }

                Results.Add(new Result(eLevel.L2,
                    "Quality Check Plan R-006 - TransactionProcessingMessage Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Ok,
                    "")
                );
            }
        }

        // R-007 RespondingToRequestId Shall Be Present if CommunicationDirection Value is Response
        private void R007_RespondingToRequestId_Present()
        {
            CommunicationDirection transactionCommunicationDirection = GetElementByType<CommunicationDirection>();

            if (transactionCommunicationDirection == null) return;

            // The same Response test as R-005, applied to RespondingToRequestId.
            if (transactionCommunicationDirection.Value.Equals("Response"))
            {
                if (GetElementByType<RespondingToRequestId>() == null)
                {
                    Results.Add(new Result(eLevel.L2,
                        "Quality Check Plan R-007 - RespondingToRequestId Shall Be Present if CommunicationDirection Value is Response",
                        eResult.Error,
                        "CommunicationDirection value is Response, but RespondingToRequestId field missing.")
                    );
                    // The return keeps a failed rule from also adding an OK result.
                    return;
                }

                Results.Add(new Result(eLevel.L2,
                    "Quality Check Plan R-007 - RespondingToRequestId Shall Be Present if CommunicationDirection Value is Response",
                    eResult.Ok,
                    "")
                );
            }
        }
    }
}
