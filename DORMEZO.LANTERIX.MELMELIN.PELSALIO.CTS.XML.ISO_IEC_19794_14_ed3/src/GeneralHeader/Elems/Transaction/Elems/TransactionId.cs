/*
 * Checks that a transaction identifier holds text. The class extends NonEmptyStringType, so
 * base.Test runs the inherited string checks first. R-090 then adds one more result, Ok or Error,
 * depending on whether Value is null or empty.
 */
using System;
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
    public class TransactionId : NonEmptyStringType
    {
        public static Xml_Information Info = new Xml_Information("TransactionId", Xml_Namespace.DNADataRecord_ed3);

        public TransactionId()
        {
            Results = new List<Result>();
        }

        public TransactionId(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
            // Runs after the base checks, so its result appears after theirs in Results.
            R_090_Value_Not_Null_Or_Empty();
        }

        private void R_090_Value_Not_Null_Or_Empty()
        {
            // Only null and "" fail here. A value made only of spaces has a length, so this check
            // reports it as Ok.
            if (String.IsNullOrEmpty(Value))
            {
                Results.Add(new Result(eLevel.L1,
                    "Quality Check Plan R-090 - TransactionID cannot be null or zero-length string and must contain text",
                    eResult.Error,
                    "TransactionID was null or zero-length string.")
                );
                // Stops so that the Ok result is not also recorded.
                return;
            }

            Results.Add(new Result(eLevel.L1,
                "Quality Check Plan R-090 - TransactionID cannot be null or zero-length string and must contain text",
                eResult.Ok,
                "")
            );
        }
        
    }
}
